/*
 * Runs the same insert, update and delete cycle against each table whose NE class offers only
 * writes. Rows are read back with Banco.Linha and compared, whole row at a time, as
 * invariant-culture text. Each test supplies three things: a builder that makes a record from a
 * key and a variant number, a projection that lists the record's fields in the table's column
 * order after ID, and the NE's three write methods. Foreign keys such as Pessoa.Id are small fixed
 * numbers, so the cycle passes only where the tables accept them without matching parent rows.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using TIPOS;
using Xunit;

namespace NEGOCIO.Tests
{
    /// <summary>
    /// The jobs whose NE class has no read: each test checks the table with its own SELECT.
    /// </summary>
    public class CadastrosNETests
    {
        /// <summary>
        /// Includes two records, checks that every field is stored, changes the first and removes
        /// it, checking each time that the second row stays as it was.
        /// </summary>
        private static void Ciclo<T>(string pTabela, Func<int, int, T> pNovo, Func<T, object[]> pCampos,
            Action<T> pIncluir, Action<T> pAlterar, Action<T> pExcluir)
        {
            int vChaveA = Banco.Chave();
            int vChaveB = Banco.Chave();
            // Variants 1 and 2 differ in every field, so a write that lands on the wrong row
            // changes what AssertLinha sees.
            T a = pNovo(vChaveA, 1);
            T b = pNovo(vChaveB, 2);

            pIncluir(a);
            pIncluir(b);
            // Only a is checked right after insert; b is checked later, after a is updated and
            // deleted, which also proves b was stored.
            AssertLinha(pTabela, vChaveA, pCampos(a));

            // Variant 3 keeps key A but changes every field, so the update must rewrite every
            // column for the check to pass.
            T vAlterado = pNovo(vChaveA, 3);
            pAlterar(vAlterado);
            AssertLinha(pTabela, vChaveA, pCampos(vAlterado));
            AssertLinha(pTabela, vChaveB, pCampos(b));

            // The changed record is passed to Excluir; the shown DA delete methods send only its
            // Id.
            pExcluir(vAlterado);
            Assert.Null(Banco.Linha(pTabela, vChaveA));
            AssertLinha(pTabela, vChaveB, pCampos(b));
            // b is removed last so a passing run leaves no rows behind.
            pExcluir(b);
        }

        private static void AssertLinha(string pTabela, int pID, object[] pCampos)
        {
            DataRow vLinha = Banco.Linha(pTabela, pID);
            Assert.NotNull(vLinha);
            // The expected values are ID followed by the projection, so the projection must list
            // every column in table order. Both sides go through Texto, so a char 'F' and the
            // stored "F" compare equal, as do an int 3 and a stored 3.
            Assert.Equal(new object[] { pID }.Concat(pCampos).Select(Texto), vLinha.ItemArray.Select(Texto));
        }

        private static string Texto(object pValor)
        {
            // Invariant culture keeps numbers and dates in one format on any machine. For example,
            // new DateTime(1981, 1, 1) becomes "01/01/1981 00:00:00" on both sides.
            return Convert.ToString(pValor, CultureInfo.InvariantCulture);
        }

        [Fact]
        public void Pessoa()
        {
            PessoaNE ne = NEFactory.CreatePessoaNE();
            Ciclo("Pessoa", (id, n) =>
                {
                    // Sexo alternates between F and M, and Data_nascimento moves year, month and
                    // day with n, so n = 3 gives 1983-03-03 and the update changes the date as
                    // well.
                    Pessoa p = new Pessoa { Id = id, Nome = "Nome " + n, Apelido = "Apelido " + n, Sexo = n == 1 ? 'F' : 'M', Situacao = n, Observacao = "Obs " + n,
                        Nome_mae = "Mae " + n, Nome_pai = "Pai " + n, Data_nascimento = new DateTime(1980 + n, n, n), Rg = "RG" + n, Cpf = "CPF" + n, Ctps = "CTPS" + n, Reservista = "R" + n };
                    p.Tipopessoa.Id = n;
                    return p;
                },
                p => new object[] { p.Tipopessoa.Id, p.Nome, p.Apelido, p.Sexo, p.Situacao, p.Observacao, p.Nome_mae, p.Nome_pai, p.Data_nascimento, p.Rg, p.Cpf, p.Ctps, p.Reservista },
                ne.Incluir, ne.Alterar, ne.Excluir);
        }

        [Fact]
        public void Endereco()
        {
            EnderecoNE ne = NEFactory.CreateEnderecoNE();
            Ciclo("Endereco", (id, n) =>
                {
                    Endereco e = new Endereco { Id = id, Logradouro = "Rua " + n, Numero = "N" + n, Complemento = "Casa " + n, Bairro = "Bairro " + n, Cidade = "Cidade " + n,
                        Uf = "U" + n, Cep = "0000" + n, Observacao = "Obs " + n };
                    e.Pessoa.Id = n;
                    return e;
                },
                e => new object[] { e.Pessoa.Id, e.Logradouro, e.Numero, e.Complemento, e.Bairro, e.Cidade, e.Uf, e.Cep, e.Observacao },
                ne.Incluir, ne.Alterar, ne.Excluir);
        }

        [Fact]
        public void Parametros()
        {
            ParametrosNE ne = NEFactory.CreateParametrosNE();
            Ciclo("Parametros", (id, n) =>
                {
                    Parametros p = new Parametros { Id = id, Parametro = "Parametro " + n, Valor = "Valor " + n, Descricao = "Descricao " + n };
                    p.Unidadeprisional.Id = n;
                    return p;
                },
                p => new object[] { p.Unidadeprisional.Id, p.Parametro, p.Valor, p.Descricao },
                ne.Incluir, ne.Alterar, ne.Excluir);
        }

        [Fact]
        public void Telefone()
        {
            TelefoneNE ne = NEFactory.CreateTelefoneNE();
            Ciclo("Telefone", (id, n) =>
                {
                    Telefone t = new Telefone { Id = id, Numero = "5555-000" + n };
                    t.Pessoa.Id = n;
                    // Adding 10 keeps Tipo_telefone.Id apart from Pessoa.Id, so the check fails if
                    // the two columns are swapped.
                    t.Tipo_telefone.Id = 10 + n;
                    return t;
                },
                t => new object[] { t.Pessoa.Id, t.Tipo_telefone.Id, t.Numero },
                ne.Incluir, ne.Alterar, ne.Excluir);
        }

        [Fact]
        public void Tipo_Delito()
        {
            Tipo_DelitoNE ne = NEFactory.CreateTipo_DelitoNE();
            // Tipo_Delito has no nested object, so the record is built in one expression.
            Ciclo("Tipo_Delito", (id, n) => new Tipo_Delito { Id = id, Descricao = "Delito " + n, Cor = "Cor " + n },
                t => new object[] { t.Descricao, t.Cor },
                ne.Incluir, ne.Alterar, ne.Excluir);
        }

        [Fact]
        public void Tipo_Pessoa()
        {
            Tipo_PessoaNE ne = NEFactory.CreateTipo_PessoaNE();
            Ciclo("Tipo_Pessoa", (id, n) => new Tipo_Pessoa { Id = id, Descricao = "Tipo " + n },
                t => new object[] { t.Descricao },
                ne.Incluir, ne.Alterar, ne.Excluir);
        }

        [Fact]
        public void Tipo_Relacao()
        {
            Tipo_RelacaoNE ne = NEFactory.CreateTipo_RelacaoNE();
            Ciclo("Tipo_Relacao", (id, n) => new Tipo_Relacao { Id = id, Relacao = "Relacao " + n },
                t => new object[] { t.Relacao },
                ne.Incluir, ne.Alterar, ne.Excluir);
        }

        [Fact]
        public void Tipo_Telefone()
        {
            Tipo_TelefoneNE ne = NEFactory.CreateTipo_TelefoneNE();
            Ciclo("Tipo_Telefone", (id, n) => new Tipo_Telefone { Id = id, Descricao = "Tipo " + n },
                t => new object[] { t.Descricao },
                ne.Incluir, ne.Alterar, ne.Excluir);
        }

        [Fact]
        public void Unidade_Prisional()
        {
            Unidade_PrisionalNE ne = NEFactory.CreateUnidade_PrisionalNE();
            Ciclo("Unidade_Prisional", (id, n) =>
                {
                    Unidade_Prisional u = new Unidade_Prisional { Id = id, Nome = "Unidade " + n, Sigla = "U" + n, Endereco = "Rodovia " + n, Telefone = "5555-100" + n };
                    u.Pessoa.Id = n;
                    return u;
                },
                u => new object[] { u.Nome, u.Pessoa.Id, u.Sigla, u.Endereco, u.Telefone },
                ne.Incluir, ne.Alterar, ne.Excluir);
        }

        [Fact]
        public void Visitante()
        {
            VisitanteNE ne = NEFactory.CreateVisitanteNE();
            Ciclo("Visitante", (id, n) =>
                {
                    // Visitante carries only its key and Pessoa.Id, so the update changes only
                    // Pessoa_ID, from 1 to 3.
                    Visitante v = new Visitante { Id = id };
                    v.Pessoa.Id = n;
                    return v;
                },
                v => new object[] { v.Pessoa.Id },
                ne.Incluir, ne.Alterar, ne.Excluir);
        }

        [Fact]
        public void Visitante_Detento()
        {
            Visitante_DetentoNE ne = NEFactory.CreateVisitante_DetentoNE();
            Ciclo("Visitante_Detento", (id, n) =>
                {
                    Visitante_Detento v = new Visitante_Detento { Id = id };
                    v.Visitante.Id = n;
                    // The offsets 10 and 20 keep the three foreign keys distinct, so the check
                    // catches any swap among them.
                    v.Detento.Id = 10 + n;
                    v.Tipo_Relacao.Id = 20 + n;
                    return v;
                },
                v => new object[] { v.Visitante.Id, v.Detento.Id, v.Tipo_Relacao.Id },
                ne.Incluir, ne.Alterar, ne.Excluir);
        }
    }
}
