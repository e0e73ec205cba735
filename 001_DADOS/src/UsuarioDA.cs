/*
 * Reads and writes user rows of CA_Usuario through helpers inherited from DBConexao. Inserts,
 * updates and deletes call stored procedures, binding one named parameter per field, while the
 * three reads build inline SELECT text over the same nine columns and map each DataRow onto a new
 * Usuario in the same way. No state is kept between calls: each method builds its own SqlCommand
 * and hands it to an inherited execute method. Only SqlException is turned into DadosException,
 * with the driver error kept as inner exception; other failures, such as conversion errors while
 * mapping rows, reach the caller unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Data.OleDb;
using System.Text;
using CONEXAO;
using TIPOS;
using EXCECAO;

namespace DADOS
{
    /// <summary>
    /// The commands built here get no connection of their own; the inherited ExecuteScalar,
    /// ExecuteNonQuery and ReturnDataTable run them.
    /// </summary>
    public class UsuarioDA: DBConexao
    {
        /// <summary>
        /// Sends every field of pUsuario, its own Id included, to SP_USUARIO_INC and returns the
        /// int that the inherited ExecuteScalar yields. Perfil must be set, because reading
        /// Perfil.Id on a null Perfil throws NullReferenceException, which the SqlException handler
        /// does not catch.
        /// </summary>
        public int Incluir(Usuario pUsuario)
        {
            try
            {
                string strSQL = "SP_USUARIO_INC";

                SqlCommand comando = new SqlCommand(strSQL);
                comando.CommandType = CommandType.StoredProcedure;

                comando.Parameters.AddWithValue("@ID", pUsuario.Id);

                // AddWithValue infers each SQL type from the .NET value; a null string is sent as
                // a parameter with no value rather than as SQL NULL.
                comando.Parameters.AddWithValue("@Login", pUsuario.Login);
                comando.Parameters.AddWithValue("@Senha", pUsuario.Senha);
                comando.Parameters.AddWithValue("@Nome", pUsuario.Nome);
                comando.Parameters.AddWithValue("@Email", pUsuario.Email);
                comando.Parameters.AddWithValue("@IdPerfil", pUsuario.Perfil.Id);
                comando.Parameters.AddWithValue("@ExpiraEm", pUsuario.ExpiraEm);
                comando.Parameters.AddWithValue("@Ativo", pUsuario.Ativo);
                comando.Parameters.AddWithValue("@Tipo", pUsuario.Tipo);

                return this.ExecuteScalar(comando);
            }
            catch (SqlException erro)
            {
                // The driver's message is appended to the text and the SqlException is kept as
                // inner exception.
                throw new DadosException("Erro ao inserir registro. Contate o administrador do sistema: " + erro.Message, erro);
            }
        }


        /// <summary>
        /// Sends the same nine parameters as Incluir, so a field added to one procedure call should
        /// be added to the other. Nothing is returned; a failure reaches the caller only as an
        /// exception.
        /// </summary>
        public void Alterar(Usuario pUsuario)
        {
            try
            {
                string strSQL = "SP_USUARIO_ALT";

                SqlCommand comando = new SqlCommand(strSQL);
                comando.CommandType = CommandType.StoredProcedure;

                comando.Parameters.AddWithValue("@ID", pUsuario.Id);

                comando.Parameters.AddWithValue("@Login", pUsuario.Login);
                comando.Parameters.AddWithValue("@Senha", pUsuario.Senha);
                comando.Parameters.AddWithValue("@Nome", pUsuario.Nome);
                comando.Parameters.AddWithValue("@Email", pUsuario.Email);
                comando.Parameters.AddWithValue("@IdPerfil", pUsuario.Perfil.Id);
                comando.Parameters.AddWithValue("@ExpiraEm", pUsuario.ExpiraEm);
                comando.Parameters.AddWithValue("@Ativo", pUsuario.Ativo);
                comando.Parameters.AddWithValue("@Tipo", pUsuario.Tipo);

                this.ExecuteNonQuery(comando);
            }
            catch (SqlException erro)
            {
                throw new DadosException("Erro na alteração do registro. Contate o administrador do Sistema: " + erro.Message, erro);
            }
        }


        /// <summary>
        /// Needs only the key, so callers do not have to load the user first.
        /// </summary>
        public void Excluir(int pID)
        {
            try
            {
                string strSQL = "SP_USUARIO_EXC";

                SqlCommand comando = new SqlCommand(strSQL);
                comando.CommandType = CommandType.StoredProcedure;

                comando.Parameters.AddWithValue("@ID", pID);

                this.ExecuteNonQuery(comando);
            }
            catch (SqlException erro)
            {
                throw new DadosException("Erro na exclusão do registro. Contate o administrador do Sistema: " + erro.Message, erro);
            }
        }


        /// <summary>
        /// Returns every user ordered by Nome; when the table is empty the result is an empty list,
        /// whereas Obter_PorParametros returns null in that case.
        /// </summary>
        public List<Usuario> Obter()
        {
            List<Usuario> lista = new List<Usuario>();
            Usuario item = null;

            // Each fragment ends in padding spaces so the appended pieces stay separate SQL
            // tokens, such as "Tipo" and "FROM".
            StringBuilder strSQL = new StringBuilder();
            strSQL.Append("SELECT            ");
            strSQL.Append("   ID,            ");
            strSQL.Append("   Login,         ");
            strSQL.Append("   Senha,         ");
            strSQL.Append("   Nome,          ");
            strSQL.Append("   Email,         ");
            strSQL.Append("   ID_Perfil,     ");
            strSQL.Append("   ExpiraEm,      ");
            strSQL.Append("   Ativo,         ");
            strSQL.Append("   Tipo           ");
            strSQL.Append("FROM\t           ");
            strSQL.Append("   CA_Usuario     ");
            strSQL.Append("ORDER BY          ");
            strSQL.Append("   Nome           ");

            SqlCommand comando = new SqlCommand(strSQL.ToString());

            try
            {
                // The command keeps the default CommandType.Text, so the built SELECT text runs as
                // is.
                DataTable dados = this.ReturnDataTable(comando);

                if (dados.Rows.Count > 0)
                {
                    for (int i = 0; i < dados.Rows.Count; i++)
                    {
                        // A new Usuario is made per row, so list entries never share one object
                        // even though item is declared outside the loop.
                        item = new Usuario();

                        // Convert.ToString turns a database NULL into an empty string, but
                        // Convert.ToInt32 and Convert.ToDateTime throw InvalidCastException on
                        // one, and that escapes unwrapped because only SqlException is caught.
                        item.Id = Convert.ToInt32(dados.Rows[i]["ID"]);
                        item.Login = Convert.ToString(dados.Rows[i]["Login"]);
                        item.Senha = Convert.ToString(dados.Rows[i]["Senha"]);
                        item.Nome = Convert.ToString(dados.Rows[i]["Nome"]);
                        item.Email = Convert.ToString(dados.Rows[i]["Email"]);
                        item.Perfil.Id = Convert.ToInt32(dados.Rows[i]["ID_Perfil"]);
                        item.ExpiraEm = Convert.ToDateTime(dados.Rows[i]["ExpiraEm"]);
                        item.Ativo = Convert.ToInt32(dados.Rows[i]["Ativo"]);
                        item.Tipo = Convert.ToString(dados.Rows[i]["Tipo"]);

                        lista.Add(item);
                    }
                }

                return lista;
            }
            catch (SqlException erro)
            {
                // Read errors carry a fixed message without the driver text; the details stay in
                // the inner exception.
                throw new DadosException("Erro ao obter Usuários.", erro);
            }
        }


        /// <summary>
        /// Searches by example: a positive Id selects that one user, otherwise each non-empty
        /// Login, Nome or Email adds a contains match. Returns null, not an empty list, when
        /// nothing matches.
        /// </summary>
        public List<Usuario> Obter_PorParametros(Usuario pUsuario)
        {
            List<Usuario> lista = null;
            Usuario item = null;

            StringBuilder strSQL = new StringBuilder();
            strSQL.Append("SELECT            ");
            strSQL.Append("   ID,            ");
            strSQL.Append("   Login,         ");
            strSQL.Append("   Senha,         ");
            strSQL.Append("   Nome,          ");
            strSQL.Append("   Email,         ");
            strSQL.Append("   ID_Perfil,     ");
            strSQL.Append("   ExpiraEm,      ");
            strSQL.Append("   Ativo,         ");
            strSQL.Append("   Tipo           ");
            strSQL.Append("FROM\t           ");
            strSQL.Append("   CA_Usuario     ");
            // 1=1 lets every optional filter below start with AND whether or not an earlier one
            // was added.
            strSQL.Append("WHERE 1=1         ");

            // Id wins over all text filters: with Id 5 and Login "ana", only ID = 5 is applied.
            if (pUsuario.Id > 0)
            {
                strSQL.Append("AND ID = @pUsuario_ID ");
            }
            else
            {
                // IsNullOrEmpty skips null and "" only, so a value of one space still adds a
                // filter.
                if (!string.IsNullOrEmpty(pUsuario.Login))
                {
                    strSQL.Append("AND Login LIKE @pLogin ");
                }
                if (!string.IsNullOrEmpty(pUsuario.Nome))
                {
                    strSQL.Append("AND Nome LIKE @pNome ");
                }
                if (!string.IsNullOrEmpty(pUsuario.Email))
                {
                    strSQL.Append("AND Email LIKE @pEmail ");
                }
            }
            strSQL.Append("ORDER BY Nome ");
            
            SqlCommand comando = new SqlCommand(strSQL.ToString());

            // These branches must mirror the ones that built the SQL text; a placeholder in the
            // text without a matching parameter makes SQL Server reject the query, and that comes
            // back as DadosException.
            if (pUsuario.Id > 0)
            {
                comando.Parameters.AddWithValue("@pUsuario_ID", pUsuario.Id);
            }
            else
            {
                if (!string.IsNullOrEmpty(pUsuario.Login))
                {
                    // The value is wrapped in % for a contains match: Login "ana" gives "%ana%",
                    // matching "mariana" too; a % or _ in the input also acts as a wildcard.
                    comando.Parameters.AddWithValue("@pLogin", "%" + pUsuario.Login + "%");
                }
                if (!string.IsNullOrEmpty(pUsuario.Nome))
                {
                    comando.Parameters.AddWithValue("@pNome", "%" + pUsuario.Nome + "%");
                }
                if (!string.IsNullOrEmpty(pUsuario.Email))
                {
                    comando.Parameters.AddWithValue("@pEmail", "%" + pUsuario.Email + "%");
                }
            }

            try
            {
                DataTable dados = this.ReturnDataTable(comando);

                if (dados.Rows.Count > 0)
                {
                    // The list is created only when rows exist, which is why the method returns
                    // null on no match.
                    lista = new List<Usuario>();
                    for (int i = 0; i < dados.Rows.Count; i++)
                    {
                        item = new Usuario();

                        item.Id = Convert.ToInt32(dados.Rows[i]["ID"]);
                        item.Login = Convert.ToString(dados.Rows[i]["Login"]);
                        item.Senha = Convert.ToString(dados.Rows[i]["Senha"]);
                        item.Nome = Convert.ToString(dados.Rows[i]["Nome"]);
                        item.Email = Convert.ToString(dados.Rows[i]["Email"]);
                        item.Perfil.Id = Convert.ToInt32(dados.Rows[i]["ID_Perfil"]);
                        item.ExpiraEm = Convert.ToDateTime(dados.Rows[i]["ExpiraEm"]);
                        item.Ativo = Convert.ToInt32(dados.Rows[i]["Ativo"]);
                        item.Tipo = Convert.ToString(dados.Rows[i]["Tipo"]);

                        lista.Add(item);
                    }
                }

                return lista;
            }
            catch (SqlException erro)
            {
                throw new DadosException("Erro ao obter Usuarios.", erro);
            }
        }


        /// <summary>
        /// Loads one user by primary key and returns null when no row has that ID; only the first
        /// row is mapped.
        /// </summary>
        public Usuario Obter_PorPK(int pID)
        {
            Usuario item = null;

            StringBuilder strSQL = new StringBuilder();
            strSQL.Append("SELECT            ");
            strSQL.Append("   ID,            ");
            strSQL.Append("   Login,         ");
            strSQL.Append("   Senha,         ");
            strSQL.Append("   Nome,          ");
            strSQL.Append("   Email,         ");
            strSQL.Append("   ID_Perfil,     ");
            strSQL.Append("   ExpiraEm,      ");
            strSQL.Append("   Ativo,         ");
            strSQL.Append("   Tipo           ");
            strSQL.Append("FROM\t           ");
            strSQL.Append("   CA_Usuario     ");
            strSQL.Append("WHERE              ");
            strSQL.Append(" ID = @pUsuario_ID ");

            SqlCommand comando = new SqlCommand(strSQL.ToString());
            // The ID is bound as a parameter and not joined into the SQL text.
            comando.Parameters.AddWithValue("@pUsuario_ID", pID);

            try
            {
                DataTable dados = this.ReturnDataTable(comando);

                if (dados.Rows.Count > 0)
                {
                    item = new Usuario();

                    item.Id = Convert.ToInt32(dados.Rows[0]["ID"]);
                    item.Login = Convert.ToString(dados.Rows[0]["Login"]);
                    item.Senha = Convert.ToString(dados.Rows[0]["Senha"]);
                    item.Nome = Convert.ToString(dados.Rows[0]["Nome"]);
                    item.Email = Convert.ToString(dados.Rows[0]["Email"]);
                    item.Perfil.Id = Convert.ToInt32(dados.Rows[0]["ID_Perfil"]);
                    item.ExpiraEm = Convert.ToDateTime(dados.Rows[0]["ExpiraEm"]);
                    item.Ativo = Convert.ToInt32(dados.Rows[0]["Ativo"]);
                    item.Tipo = Convert.ToString(dados.Rows[0]["Tipo"]);
                }

                return item;
            }
            catch (SqlException erro)
            {
                throw new DadosException("Erro ao obter Usuario.", erro);
            }
        }
    }
}
