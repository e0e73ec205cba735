/*
 * Writes Telefone records through the SP_Telefone insert, update and delete stored procedures,
 * passing each stored-procedure command to the inherited ExecuteNonQuery. A phone is linked to its
 * owner and its type by sending Pessoa.Id and Tipo_telefone.Id, so both referenced objects must be
 * set before an insert or update. A SqlException from any call becomes a DadosException that
 * carries the database message.
 */
using CONEXAO;
using TIPOS;
using System.Data.SqlClient;
using System.Data;
using EXCECAO;


namespace DADOS
{
    public class TelefoneDA : DBConexao
    {
        public void Incluir(Telefone pTelefone)
        {
            try
            {
                string vSql = "SP_Telefone_INC";

                SqlCommand vCmd = new SqlCommand(vSql);
                vCmd.CommandType = CommandType.StoredProcedure;
                vCmd.Parameters.AddWithValue("@ID", pTelefone.Id);
                // If Pessoa or Tipo_telefone is null, reading its Id throws
                // NullReferenceException. That exception passes through the catch unwrapped.
                vCmd.Parameters.AddWithValue("@Pessoa_ID", pTelefone.Pessoa.Id);
                vCmd.Parameters.AddWithValue("@Tipo_Telefone_ID", pTelefone.Tipo_telefone.Id);
                vCmd.Parameters.AddWithValue("@Numero", pTelefone.Numero);

                base.ExecuteNonQuery(vCmd);

            }
            catch (SqlException ex)
            {
                throw new DadosException("Erro ao inserir registro. Contate o administrador do Sistema: " + ex.Message, ex);

            }
        }

        public void Alterar(Telefone pTelefone)
        {
            try
            {
                string vSql = "SP_Telefone_ALT";

                SqlCommand vCmd = new SqlCommand(vSql);
                vCmd.CommandType = CommandType.StoredProcedure;
                // Binds the same four parameters as Incluir, so both lists must change together.
                vCmd.Parameters.AddWithValue("@ID", pTelefone.Id);
                vCmd.Parameters.AddWithValue("@Pessoa_ID", pTelefone.Pessoa.Id);
                vCmd.Parameters.AddWithValue("@Tipo_Telefone_ID", pTelefone.Tipo_telefone.Id);
                vCmd.Parameters.AddWithValue("@Numero", pTelefone.Numero);

                base.ExecuteNonQuery(vCmd);

            }
            catch (SqlException ex)
            {
                throw new DadosException("Erro na alteração do registro. Contate o administrador do Sistema: " + ex.Message, ex);

            }
        }

        /// <summary>
        /// Only Id is sent; the number, owner and type on pTelefone are not used.
        /// </summary>
        public void Excluir(Telefone pTelefone)
        {
            try
            {
                string vSql = "SP_Telefone_EXC";

                SqlCommand vCmd = new SqlCommand(vSql);
                vCmd.CommandType = CommandType.StoredProcedure;
                vCmd.Parameters.AddWithValue("@ID", pTelefone.Id);

                base.ExecuteNonQuery(vCmd);

            }
            catch (SqlException ex)
            {
                throw new DadosException("Erro na exclusão do registro. Contate o administrador do Sistema: " + ex.Message, ex);

            }
        }
    }
}
