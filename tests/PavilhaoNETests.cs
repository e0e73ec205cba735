/*
 * Checks PavilhaoNE's writes and reads against the database. Each test creates its own cell blocks
 * through Novo, which stores the key returned by Incluir. Names carry a Guid so that reads by name
 * see only this run's rows, and each test deletes both blocks it made at the end.
 */
using System;
using System.Linq;
using EXCECAO;
using TIPOS;
using Xunit;

namespace NEGOCIO.Tests
{
    public class PavilhaoNETests
    {
        private readonly PavilhaoNE ne = NEFactory.CreatePavilhaoNE();

        private Pavilhao Novo(string pNome)
        {
            Pavilhao vPavilhao = new Pavilhao { Pavilhao_Nome = pNome };
            vPavilhao.Id = ne.Incluir(vPavilhao);
            return vPavilhao;
        }

        [Fact]
        public void Incluir_Alterar_Excluir_TocamSoOProprioRegistro()
        {
            string vNome = "Ala " + Guid.NewGuid();
            Pavilhao a = Novo(vNome);
            Pavilhao b = Novo(vNome + " B");

            Assert.True(a.Id > 0);
            Assert.NotEqual(a.Id, b.Id);
            Assert.Equal(vNome, ne.Obter_PorPK(a.Id).Pavilhao_Nome);
            Assert.Contains(ne.Obter(), p => p.Id == a.Id);
            // ListaPavilhoes returns a DataTable, so rows are matched by their Pavilhao_Nome
            // column.
            Assert.Contains(ne.ListaPavilhoes().Rows.Cast<System.Data.DataRow>(), r => (string)r["Pavilhao_Nome"] == vNome);

            a.Pavilhao_Nome = vNome + " A";
            ne.Alterar(a);
            Assert.Equal(vNome + " A", ne.Obter_PorPK(a.Id).Pavilhao_Nome);
            // Checking b after a is changed shows that the update touched only its own key.
            Assert.Equal(vNome + " B", ne.Obter_PorPK(b.Id).Pavilhao_Nome);

            ne.Excluir(a.Id);
            Assert.Null(ne.Obter_PorPK(a.Id));
            Assert.NotNull(ne.Obter_PorPK(b.Id));
            ne.Excluir(b.Id);
        }

        [Fact]
        public void Obter_PorParametros_ChaveVenceNome_ParteDoNome_SemResultadoLancaErro()
        {
            string vMarca = Guid.NewGuid().ToString();
            Pavilhao a = Novo("Ala Norte " + vMarca);
            Pavilhao b = Novo("Ala Sul " + vMarca);

            Pavilhao vPorChave = Assert.Single(ne.Obter_PorParametros(new Pavilhao { Id = a.Id, Pavilhao_Nome = b.Pavilhao_Nome }));
            Assert.Equal(a.Pavilhao_Nome, vPorChave.Pavilhao_Nome);

            // Both names contain the stamp. The test expects a before b, which is both the name
            // order ("Ala Norte" before "Ala Sul") and the insert order.
            Assert.Equal(new[] { a.Id, b.Id }, ne.Obter_PorParametros(new Pavilhao { Pavilhao_Nome = vMarca.ToUpper() }).Select(p => p.Id));
            // "sul " plus the stamp, in lower case, matches a middle part of b's name only.
            Assert.Equal(b.Id, Assert.Single(ne.Obter_PorParametros(new Pavilhao { Pavilhao_Nome = "sul " + vMarca })).Id);
            // An empty Pavilhao and null both act as no filter and list every block.
            Assert.Contains(ne.Obter_PorParametros(new Pavilhao()), p => p.Id == b.Id);
            Assert.Contains(ne.Obter_PorParametros(null), p => p.Id == b.Id);

            Assert.Throws<NegocioException>(() => ne.Obter_PorParametros(new Pavilhao { Pavilhao_Nome = "Leste " + vMarca }));
            ne.Excluir(a.Id);
            ne.Excluir(b.Id);
        }
    }
}
