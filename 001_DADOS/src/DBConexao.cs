using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using MySqlConnector;

namespace CONEXAO
{
    /// <summary>
    /// Base class of the DA classes: each call opens a connection from the settings, runs the
    /// command and closes it. The settings are the environment variables DBCONEXAO_PROVIDER (the
    /// provider's invariant name, System.Data.SqlClient by default, or MySqlConnector) and
    /// DBCONEXAO_STRING (the connection string). The SqlCommand's text, type and parameters are
    /// copied onto a command of the configured provider.
    /// </summary>
    public class DBConexao
    {
        static DBConexao()
        {
            DbProviderFactories.RegisterFactory("System.Data.SqlClient", SqlClientFactory.Instance);
            DbProviderFactories.RegisterFactory("MySqlConnector", MySqlConnectorFactory.Instance);
        }

        protected void ExecuteNonQuery(SqlCommand pCmd)
        {
            using (DbConnection vConexao = AbrirConexao())
            {
                CopiarComando(pCmd, vConexao).ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Returns the first column of the first row as an int.
        /// </summary>
        protected int ExecuteScalar(SqlCommand pCmd)
        {
            using (DbConnection vConexao = AbrirConexao())
            {
                return Convert.ToInt32(CopiarComando(pCmd, vConexao).ExecuteScalar());
            }
        }

        protected DataTable ReturnDataTable(SqlCommand pCmd)
        {
            using (DbConnection vConexao = AbrirConexao())
            using (DbDataReader vLeitor = CopiarComando(pCmd, vConexao).ExecuteReader())
            {
                DataTable vTabela = new DataTable();
                vTabela.Load(vLeitor);
                return vTabela;
            }
        }

        private static DbConnection AbrirConexao()
        {
            string vProvedor = Environment.GetEnvironmentVariable("DBCONEXAO_PROVIDER");
            DbConnection vConexao = DbProviderFactories.GetFactory(string.IsNullOrEmpty(vProvedor) ? "System.Data.SqlClient" : vProvedor).CreateConnection();
            vConexao.ConnectionString = Environment.GetEnvironmentVariable("DBCONEXAO_STRING");
            vConexao.Open();
            return vConexao;
        }

        private static DbCommand CopiarComando(SqlCommand pCmd, DbConnection pConexao)
        {
            DbCommand vCmd = pConexao.CreateCommand();
            vCmd.CommandText = pCmd.CommandText;
            vCmd.CommandType = pCmd.CommandType;

            foreach (SqlParameter vParametro in pCmd.Parameters)
            {
                DbParameter vCopia = vCmd.CreateParameter();
                vCopia.ParameterName = vParametro.ParameterName;
                vCopia.Value = vParametro.Value ?? DBNull.Value;
                vCmd.Parameters.Add(vCopia);
            }

            return vCmd;
        }
    }
}
