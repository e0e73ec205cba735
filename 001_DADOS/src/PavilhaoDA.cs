/* Arquivo de Classe: PavilhaoDA.cs <br /> Descrição: camada de dados que acessa objetos do tipo Pavilhão. */

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CONEXAO;
using TIPOS;
using System.Data;
using System.Data.SqlClient;
using EXCECAO;

namespace DADOS
{
    /// <summary>
    /// Each public method builds its own SqlCommand from text alone and hands it to an inherited
    /// DBConexao helper: ExecuteScalar, ExecuteNonQuery or ReturnDataTable. Only SqlException is
    /// caught and rethrown as DadosException, with the original kept as the inner exception. Other
    /// exceptions, such as a NullReferenceException from a null argument, reach the caller
    /// unwrapped.
    /// </summary>
    public class PavilhaoDA : DBConexao
    {
        //METODO PARA INCLUIR REGISTRO
        public int Incluir(Pavilhao pPavilhao)
        {
            try
            {
                string vSql = "SP_PAVILHAO_INC";

                SqlCommand vCmd = new SqlCommand(vSql);
                // StoredProcedure makes vSql act as a procedure name with parameters bound by
                // name, instead of running it as SQL text.
                vCmd.CommandType = System.Data.CommandType.StoredProcedure;
                vCmd.Parameters.AddWithValue("@ID", pPavilhao.Id);
                vCmd.Parameters.AddWithValue("@Pavilhao_Nome", pPavilhao.Pavilhao_Nome);

                // The other write methods in this class return nothing, but here the procedure's
                // scalar result comes back as an int and is passed to the caller.
                return base.ExecuteScalar(vCmd);

            }
            catch (SqlException ex)
            {
                // The SQL Server message is appended after the generic advice, so the caller sees
                // the database's own reason too.
                throw new DadosException("Erro ao inserir registro. Contate o administrador do sistema: " + ex.Message, ex);

            }
        }

        //METODO PARA ALTERAR REGISTRO
        public void Alterar(Pavilhao pPavilhao)
        {
            try
            {
                string vSql = "SP_PAVILHAO_ALT";

                SqlCommand vCmd = new SqlCommand(vSql);
                vCmd.CommandType = System.Data.CommandType.StoredProcedure;
                vCmd.Parameters.AddWithValue("@ID", pPavilhao.Id);
                vCmd.Parameters.AddWithValue("@Pavilhao_Nome", pPavilhao.Pavilhao_Nome);

                // Binds the same two parameters as Incluir, so the two lists must change together.
                // Any result from the call is discarded.
                base.ExecuteNonQuery(vCmd);

            }
            catch (SqlException ex)
            {
                throw new DadosException("Erro na alteração do registro. Contate o administrador do sistema: " + ex.Message, ex);

            }
        }

        //METODO PARA EXCLUIR REGISTRO
        public void Excluir(int pID)
        {
            try
            {
                string vSql = "SP_PAVILHAO_EXC";

                SqlCommand vCmd = new SqlCommand(vSql);
                vCmd.CommandType = System.Data.CommandType.StoredProcedure;
                // Excluir receives only the key, while the other data classes here take the whole
                // entity and read its Id.
                vCmd.Parameters.AddWithValue("@ID", pID);

                base.ExecuteNonQuery(vCmd);

            }
            catch (SqlException ex)
            {
                throw new DadosException("Erro na exclusão do registro. Contate o administrador do sistema: " + ex.Message, ex);

            }
        }

        //METODO PARA OBTER REGISTROS
        public List<Pavilhao> Obter()
        {
            // The list is created before the query runs, so no rows gives an empty list rather
            // than null, unlike Obter_PorParametros.
            List<Pavilhao> listaPavilhoes = new List<Pavilhao>();
            Pavilhao pavilhao = null;
            StringBuilder vSql = new StringBuilder();

            // Each fragment is padded with trailing spaces so the joined text keeps tokens apart.
            // For example, "   Pavilhao.Pavilhao_Nome  " followed by "FROM" yields "Pavilhao_Nome
            // FROM" rather than "Pavilhao_NomeFROM".
            vSql.Append("SELECT                     ");
            vSql.Append("   Pavilhao.ID,            ");
            vSql.Append("   Pavilhao.Pavilhao_Nome  ");
            vSql.Append("FROM                       ");
            vSql.Append("   Pavilhao                ");
            vSql.Append("ORDER BY                   ");
            vSql.Append("   Pavilhao.Pavilhao_Nome  ");

            // No CommandType is set, so the default Text applies and the string runs as a plain
            // query.
            SqlCommand vCmdSelect = new SqlCommand(vSql.ToString());

            try
            {
                System.Data.DataTable vDtbRegistros = base.ReturnDataTable(vCmdSelect);

                foreach (System.Data.DataRow vRow in vDtbRegistros.Rows)
                {
                    pavilhao = new Pavilhao();

                    // Convert.ToInt32 throws InvalidCastException on a NULL ID, and only
                    // SqlException is caught. A NULL name becomes an empty string through
                    // Convert.ToString.
                    pavilhao.Id = Convert.ToInt32(vRow["ID"]);
                    pavilhao.Pavilhao_Nome = Convert.ToString(vRow["Pavilhao_Nome"]);

                    listaPavilhoes.Add(pavilhao);
                }

                return listaPavilhoes;

            }
            catch (SqlException ex)
            {
                // Unlike the write methods, ex.Message is not added to this text and stays only on
                // the inner exception.
                throw new DadosException("Erro ao obter Pavilhões.", ex);

            }
        }

        /// <summary>
        /// Applies at most one filter: the Id when it is greater than zero, otherwise a substring
        /// match on the name, otherwise none. For example, Id 0 with name "Ala" matches '%Ala%',
        /// while Id 3 with name "Ala" ignores the name. Returns null, not an empty list, when no
        /// row matches.
        /// </summary>
        public List<Pavilhao> Obter_PorParametros(Pavilhao pPavilhao)
        {
            List<Pavilhao> listaPavilhoes = null;
            Pavilhao pavilhao = null;

            StringBuilder vSql = new StringBuilder();

            vSql.Append("SELECT                     ");
            vSql.Append("   Pavilhao.ID,            ");
            vSql.Append("   Pavilhao.Pavilhao_Nome  ");
            vSql.Append("FROM Pavilhao              ");
            // WHERE 1=1 is always true, so the optional filter can start with AND whether or not
            // it is added.
            vSql.Append("WHERE 1=1                  ");

            if (pPavilhao.Id > 0)
            {
                vSql.Append("AND Pavilhao.ID = @pPavilhao_ID ");
            }
            else if (!string.IsNullOrEmpty(pPavilhao.Pavilhao_Nome))
            {
                vSql.Append("AND Pavilhao.Pavilhao_Nome LIKE @pPavilhao_nome ");
            }

            vSql.Append("ORDER BY Pavilhao.Pavilhao_Nome ");

            SqlCommand vCmdSelect = new SqlCommand(vSql.ToString());

            // This branch must mirror the one that built the WHERE clause, so the placeholder
            // placed in the SQL is the one that receives a value.
            if (pPavilhao.Id > 0)
            {
                vCmdSelect.Parameters.AddWithValue("@pPavilhao_ID", pPavilhao.Id);
            }
            else if (!string.IsNullOrEmpty(pPavilhao.Pavilhao_Nome))
            {
                // The % wildcards go into the bound value rather than the SQL text. Any % or _
                // typed in the name also acts as a LIKE wildcard.
                vCmdSelect.Parameters.AddWithValue("@pPavilhao_Nome", "%" + pPavilhao.Pavilhao_Nome + "%");
            }

            try
            {
                System.Data.DataTable vDtbRegistros = base.ReturnDataTable(vCmdSelect);

                if (vDtbRegistros.Rows.Count > 0)
                {
                    listaPavilhoes = new List<Pavilhao>();

                    for (int i = 0; i < vDtbRegistros.Rows.Count; i++)
                    {
                        pavilhao = new Pavilhao();

                        pavilhao.Id = Convert.ToInt32(vDtbRegistros.Rows[i]["ID"]);
                        pavilhao.Pavilhao_Nome = Convert.ToString(vDtbRegistros.Rows[i]["Pavilhao_Nome"]);

                        listaPavilhoes.Add(pavilhao);
                    }
                }

                return listaPavilhoes;

            }
            catch (SqlException ex)
            {
                throw new DadosException("Erro ao obter Pavilhões.", ex);

            }
        }

        /// <summary>
        /// Returns null when no row has the given ID. If several rows come back, only the first is
        /// read.
        /// </summary>
        public Pavilhao Obter_PorPK(int pID)
        {
            Pavilhao pavilhao = null;

            StringBuilder vSql = new StringBuilder();

            vSql.Append(" SELECT                         ");
            vSql.Append("    Pavilhao.ID,                ");
            vSql.Append("    Pavilhao.Pavilhao_Nome      ");
            vSql.Append(" FROM Pavilhao                  ");
            vSql.Append(" WHERE                          ");
            vSql.Append("  Pavilhao.ID = @pPavilhao_ID   ");

            SqlCommand vCmdSelect = new SqlCommand(vSql.ToString());

            vCmdSelect.Parameters.AddWithValue("@pPavilhao_ID", pID);

            try
            {
                System.Data.DataTable vDtbRegistros = base.ReturnDataTable(vCmdSelect);

                if (vDtbRegistros.Rows.Count > 0)
                {

                    pavilhao = new Pavilhao();

                    pavilhao.Id = Convert.ToInt32(vDtbRegistros.Rows[0]["ID"]);
                    pavilhao.Pavilhao_Nome = Convert.ToString(vDtbRegistros.Rows[0]["Pavilhao_Nome"]);
                }

                return pavilhao;

            }
            catch (SqlException ex)
            {
                throw new DadosException("Erro ao obter Pavilhao.", ex);

            }

        }

        //PARA CAIXAS DE SELEÇÃO
        public System.Data.DataTable ListaPavilhoes()
        {
            // DISTINCT collapses repeated names into one row. With no ORDER BY, the row order is
            // left to the database.
            StringBuilder vSql = new StringBuilder();

            vSql.Append("SELECT	                        ");
            vSql.Append("	distinct Pavilhao_Nome      ");
            vSql.Append("FROM                           ");
            vSql.Append("	Pavilhao                    ");

            SqlCommand vCmdSelect = new SqlCommand(vSql.ToString());

            try
            {
                System.Data.DataTable vDtbRegistros = base.ReturnDataTable(vCmdSelect);

                if (vDtbRegistros.Rows.Count > 0)
                {
                    return vDtbRegistros;
                }
                else
                {
                    // An empty result yields null rather than an empty table, so a caller filling
                    // a selection box has to check for null.
                    return null;
                }

            }
            catch (SqlException ex)
            {
                throw new DadosException("Erro ao obter lista de pavilhões.", ex);

            }

        }
    }
}
