using System;
using System.Data;
using System.Data.SqlClient;
using CONEXAO;

namespace NEGOCIO.Tests
{
    /// <summary>
    /// Reads a table's row by key through the library's own connection settings, and makes keys
    /// that no other test uses.
    /// </summary>
    internal class Banco : DBConexao
    {
        public static int Chave()
        {
            return Random.Shared.Next(1000000, int.MaxValue);
        }

        public static DataRow Linha(string pTabela, int pID)
        {
            SqlCommand vCmd = new SqlCommand("SELECT * FROM " + pTabela + " WHERE ID = @ID");
            vCmd.Parameters.AddWithValue("@ID", pID);
            DataTable vTabela = new Banco().ReturnDataTable(vCmd);
            return vTabela.Rows.Count > 0 ? vTabela.Rows[0] : null;
        }
    }
}
