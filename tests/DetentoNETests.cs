/*
 * Checks DetentoNE against the database. Each test makes a fresh person through PessoaNE, saves an
 * inmate with Manter, reads it back and deletes the inmates it created. The tests expect Manter to
 * insert when Id is 0 and to update otherwise, returning the key in Inteiro. They also expect it
 * to reject a second inmate whose person has the same name and mother's name. A Guid stamp in the
 * names keeps name searches limited to this run's rows.
 */
using System;
using System.Linq;
using EXCECAO;
using TIPOS;
using Xunit;

namespace NEGOCIO.Tests
{
    public class DetentoNETests
    {
        private readonly DetentoNE ne = NEFactory.CreateDetentoNE();

        private static Detento Novo(string pMarca)
        {
            Pessoa vPessoa = new Pessoa { Id = Banco.Chave(), Nome = "Maria " + pMarca, Nome_mae = "Joana " + pMarca };
            NEFactory.CreatePessoaNE().Incluir(vPessoa);

            Detento vDetento = new Detento { Pessoa = vPessoa, Prontuario = "P-" + pMarca, Data_prisao = new DateTime(2024, 2, 3, 10, 0, 0), Limite_visitantes = 4, Limite_saidas = 2 };
            // Cela 12 and Tipo_delito 5 are fixed keys that the database must accept for the
            // insert to succeed.
            vDetento.Cela.Id = 12;
            vDetento.Tipo_delito.Id = 5;
            return vDetento;
        }

        private static void AssertIgual(Detento pEsperado, Detento pLido)
        {
            // Compares all ten fields as one array, so a failure shows every value at once.
            // Pessoa's names come back through the join in DetentoDA's reads.
            Assert.Equal(
                new object[] { pEsperado.Id, pEsperado.Pessoa.Id, pEsperado.Pessoa.Nome, pEsperado.Pessoa.Nome_mae, pEsperado.Cela.Id, pEsperado.Tipo_delito.Id, pEsperado.Prontuario, pEsperado.Data_prisao, pEsperado.Limite_visitantes, pEsperado.Limite_saidas },
                new object[] { pLido.Id, pLido.Pessoa.Id, pLido.Pessoa.Nome, pLido.Pessoa.Nome_mae, pLido.Cela.Id, pLido.Tipo_delito.Id, pLido.Prontuario, pLido.Data_prisao, pLido.Limite_visitantes, pLido.Limite_saidas });
        }

        [Fact]
        public void Manter_IncluiEAltera_Excluir_Remove()
        {
            Detento vDetento = Novo(Guid.NewGuid().ToString());

            Generica vInclusao = ne.Manter(vDetento);
            Assert.Equal(Alteracao.TiposAlteracao.Incluir, vInclusao.Alteracao.Tipo);
            Assert.True(vInclusao.Inteiro > 0);
            vDetento.Id = vInclusao.Inteiro;
            AssertIgual(vDetento, ne.Obter_PorPK(vDetento.Id));
            // Single fails if Obter lists the new key twice or not at all.
            AssertIgual(vDetento, ne.Obter().Single(d => d.Id == vDetento.Id));

            vDetento.Prontuario += "-R";
            vDetento.Limite_saidas = 0;
            Generica vAlteracao = ne.Manter(vDetento);
            Assert.Equal(Alteracao.TiposAlteracao.Alterar, vAlteracao.Alteracao.Tipo);
            Assert.Equal(vDetento.Id, vAlteracao.Inteiro);
            AssertIgual(vDetento, ne.Obter_PorPK(vDetento.Id));

            ne.Excluir(vDetento.Id);
            Assert.Null(ne.Obter_PorPK(vDetento.Id));
        }

        [Fact]
        public void Manter_RecusaOutroDetentoComMesmoNomeEMae()
        {
            string vMarca = Guid.NewGuid().ToString();
            Detento a = Novo(vMarca);
            a.Id = ne.Manter(a).Inteiro;

            Detento b = Novo(vMarca);
            Assert.Throws<NegocioException>(() => ne.Manter(b));
            // Saving a itself again still succeeds with the same key, so the name-and-mother check
            // skips the record being saved.
            Assert.Equal(a.Id, ne.Manter(a).Inteiro);

            b.Pessoa.Nome_mae = "Outra " + vMarca;
            // Changing the mother's name alone is enough for b to be accepted.
            b.Id = ne.Manter(b).Inteiro;
            Assert.NotEqual(a.Id, b.Id);

            ne.Excluir(a.Id);
            ne.Excluir(b.Id);
        }

        [Fact]
        public void Obter_PorParametros_ChaveVenceNome_SemResultadoLancaErro()
        {
            string vMarca = Guid.NewGuid().ToString();
            Detento a = Novo(vMarca);
            a.Id = ne.Manter(a).Inteiro;

            // A key together with a non-matching name still returns a, showing that the key is
            // used and the name ignored.
            AssertIgual(a, Assert.Single(ne.Obter_PorParametros(new Detento { Id = a.Id, Pessoa = new Pessoa { Nome = "Nenhuma" } })));
            // The upper-cased stamp still finds a, so the name match is case-insensitive in this
            // database.
            AssertIgual(a, Assert.Single(ne.Obter_PorParametros(new Detento { Pessoa = new Pessoa { Nome = vMarca.ToUpper() } })));
            Assert.Contains(ne.Obter_PorParametros(null), d => d.Id == a.Id);
            // DetentoDA returns null when nothing matches, and the test expects the NE layer to
            // turn that into a NegocioException.
            Assert.Throws<NegocioException>(() => ne.Obter_PorParametros(new Detento { Pessoa = new Pessoa { Nome = "Nenhuma " + vMarca } }));

            ne.Excluir(a.Id);
        }
    }
}
