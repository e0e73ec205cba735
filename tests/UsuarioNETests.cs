/*
 * Tests a user business object against its real storage, covering insert, read, update, delete and
 * parameter search. Each test tags its two users with a fresh GUID marker so rows from other runs
 * cannot match, checks results through the read methods, and deletes both users at the end.
 */
using System;
using System.Linq;
using EXCECAO;
using TIPOS;
using Xunit;

namespace NEGOCIO.Tests
{
    public class UsuarioNETests
    {
        private readonly UsuarioNE ne = NEFactory.CreateUsuarioNE();

        /// <summary>
        /// Embeds the marker in login, name and email, inserts the user with profile 3, and keeps
        /// the key that Incluir returns so later reads and deletes target this row.
        /// </summary>
        private Usuario Novo(string pMarca, string pNome)
        {
            Usuario vUsuario = new Usuario
            {
                Login = "login" + pMarca,
                Senha = "senha",
                Nome = pNome + " " + pMarca,
                Email = pMarca + "@presidio.gov",
                ExpiraEm = new DateTime(2030, 5, 17, 8, 30, 0),
                Ativo = 1,
                Tipo = "A"
            };
            vUsuario.Perfil.Id = 3;
            vUsuario.Id = ne.Incluir(vUsuario);
            return vUsuario;
        }

        private static void AssertIgual(Usuario pEsperado, Usuario pLido)
        {
            // Comparing two arrays checks all nine fields in one assertion, element by element.
            Assert.Equal(
                new object[] { pEsperado.Id, pEsperado.Login, pEsperado.Senha, pEsperado.Nome, pEsperado.Email, pEsperado.Perfil.Id, pEsperado.ExpiraEm, pEsperado.Ativo, pEsperado.Tipo },
                new object[] { pLido.Id, pLido.Login, pLido.Senha, pLido.Nome, pLido.Email, pLido.Perfil.Id, pLido.ExpiraEm, pLido.Ativo, pLido.Tipo });
        }

        [Fact]
        public void Incluir_Alterar_Excluir_TocamSoOProprioRegistro()
        {
            string vMarca = Guid.NewGuid().ToString("N");
            Usuario a = Novo(vMarca, "Ana");
            Usuario b = Novo(vMarca, "Bia");

            Assert.True(a.Id > 0);
            AssertIgual(a, ne.Obter_PorPK(a.Id));
            // Single requires the user to appear exactly once in the full listing.
            AssertIgual(b, ne.Obter().Single(u => u.Id == b.Id));

            a.Login = "outro" + vMarca;
            a.Senha = "nova";
            a.Nome = "Ana Maria " + vMarca;
            a.Email = "ana@" + vMarca;
            a.Perfil.Id = 7;
            a.ExpiraEm = new DateTime(2031, 1, 2);
            a.Ativo = 0;
            a.Tipo = "B";
            ne.Alterar(a);
            AssertIgual(a, ne.Obter_PorPK(a.Id));
            // The unchanged second user shows that Alterar touched only the first one's row.
            AssertIgual(b, ne.Obter_PorPK(b.Id));

            ne.Excluir(a.Id);
            Assert.Null(ne.Obter_PorPK(a.Id));
            AssertIgual(b, ne.Obter_PorPK(b.Id));
            ne.Excluir(b.Id);
        }

        [Fact]
        public void Obter_PorParametros_ChaveVenceFiltros_FiltrosJuntos_SemResultadoLancaErro()
        {
            string vMarca = Guid.NewGuid().ToString("N");
            Usuario a = Novo(vMarca, "Ana");
            Usuario b = Novo(vMarca, "Bia");

            // The key wins over the name filter: Id of Ana plus Nome "Bia" still returns Ana.
            Assert.Equal(a.Id, Assert.Single(ne.Obter_PorParametros(new Usuario { Id = a.Id, Nome = "Bia" })).Id);
            // Both logins contain the marker, so Login matches by substring, in insertion order.
            Assert.Equal(new[] { a.Id, b.Id }, ne.Obter_PorParametros(new Usuario { Login = vMarca }).Select(u => u.Id));
            // Lowercase "bia" still finds Bia, and all three filters together narrow the result to
            // her.
            AssertIgual(b, Assert.Single(ne.Obter_PorParametros(new Usuario { Login = vMarca, Nome = "bia", Email = "@presidio" })));
            // No user has both that name and that email, and an empty search throws instead of
            // returning an empty list.
            Assert.Throws<NegocioException>(() => ne.Obter_PorParametros(new Usuario { Nome = "Bia", Email = "ana" + vMarca }));

            ne.Excluir(a.Id);
            ne.Excluir(b.Id);
        }
    }
}
