/*
 * Inserts, updates and deletes Tipo_Delito records through the matching SP_Tipo_Delito stored
 * procedures, handing each command to the inherited ExecuteNonQuery. Insert and update bind Id,
 * Descricao and Cor, while delete binds only Id. Every SqlException is wrapped in DadosException,
 * with the database message appended to the text and the original kept as the inner exception.
 */
using CONEXAO;
using TIPOS;
using System.Data.SqlClient;
using System.Data;
using EXCECAO;


namespace DADOS
{
    public class Tipo_DelitoDA : DBConexao
    {
        public void Incluir(Tipo_Delito pTipo_Delito)
        {
            try
            {
                string vSql = "SP_Tipo_Delito_INC";

                SqlCommand vCmd = new SqlCommand(vSql);
                vCmd.CommandType = CommandType.StoredProcedure;
                vCmd.Parameters.AddWithValue("@ID", pTipo_Delito.Id);
                vCmd.Parameters.AddWithValue("@Descricao", pTipo_Delito.Descricao);
                vCmd.Parameters.AddWithValue("@Cor", pTipo_Delito.Cor);

                base.ExecuteNonQuery(vCmd);

            }
            catch (SqlException ex)
            {
                throw new DadosException("Erro ao inserir registro. Contate o administrador do Sistema: " + ex.Message, ex);

            }
        }

        /// <summary>
        /// Sends the same three parameters as Incluir, so the two parameter lists have to be kept
        /// in step.
        /// </summary>
        public void Alterar(Tipo_Delito pTipo_Delito)
        {
            try
            {
                string vSql = "SP_Tipo_Delito_ALT";

                SqlCommand vCmd = new SqlCommand(vSql);
                vCmd.CommandType = CommandType.StoredProcedure;
                vCmd.Parameters.AddWithValue("@ID", pTipo_Delito.Id);
                vCmd.Parameters.AddWithValue("@Descricao", pTipo_Delito.Descricao);
                vCmd.Parameters.AddWithValue("@Cor", pTipo_Delito.Cor);

                base.ExecuteNonQuery(vCmd);

            }
            catch (SqlException ex)
            {
                throw new DadosException("Erro na alteração do registro. Contate o administrador do Sistema: " + ex.Message, ex);

            }
        }

        /// <summary>
        /// Uses only Id; Descricao and Cor on the argument are ignored.
        /// </summary>
        public void Excluir(Tipo_Delito pTipo_Delito)
        {
            try
            {
                string vSql = "SP_Tipo_Delito_EXC";

                SqlCommand vCmd = new SqlCommand(vSql);
                vCmd.CommandType = CommandType.StoredProcedure;
                vCmd.Parameters.AddWithValue("@ID", pTipo_Delito.Id);

                base.ExecuteNonQuery(vCmd);

            }
            catch (SqlException ex)
            {
                throw new DadosException("Erro na exclusão do registro. Contate o administrador do Sistema: " + ex.Message, ex);

            }
        }
    }
}
