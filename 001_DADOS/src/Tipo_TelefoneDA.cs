/*
 * Handles insert, update and delete of Tipo_Telefone records by calling the SP_Tipo_Telefone
 * stored procedures through the inherited ExecuteNonQuery. Insert and update pass Id and
 * Descricao, and delete passes only Id. Any SqlException is wrapped in DadosException with the
 * database message added, while other exceptions pass through unchanged.
 */
using CONEXAO;
using TIPOS;
using System.Data.SqlClient;
using System.Data;
using EXCECAO;


namespace DADOS
{
    public class Tipo_TelefoneDA : DBConexao
    {
        public void Incluir(Tipo_Telefone pTipo_Telefone)
        {
            try
            {
                string vSql = "SP_Tipo_Telefone_INC";

                SqlCommand vCmd = new SqlCommand(vSql);
                vCmd.CommandType = CommandType.StoredProcedure;
                vCmd.Parameters.AddWithValue("@ID", pTipo_Telefone.Id);
                vCmd.Parameters.AddWithValue("@Descricao", pTipo_Telefone.Descricao);

                base.ExecuteNonQuery(vCmd);

            }
            catch (SqlException ex)
            {
                throw new DadosException("Erro ao inserir registro. Contate o administrador do Sistema: " + ex.Message, ex);

            }
        }

        /// <summary>
        /// Uses the same two parameters as Incluir; keep both lists matching.
        /// </summary>
        public void Alterar(Tipo_Telefone pTipo_Telefone)
        {
            try
            {
                string vSql = "SP_Tipo_Telefone_ALT";

                SqlCommand vCmd = new SqlCommand(vSql);
                vCmd.CommandType = CommandType.StoredProcedure;
                vCmd.Parameters.AddWithValue("@ID", pTipo_Telefone.Id);
                vCmd.Parameters.AddWithValue("@Descricao", pTipo_Telefone.Descricao);

                base.ExecuteNonQuery(vCmd);

            }
            catch (SqlException ex)
            {
                throw new DadosException("Erro na alteração do registro. Contate o administrador do Sistema: " + ex.Message, ex);

            }
        }

        /// <summary>
        /// The delete is keyed on Id alone; Descricao on the argument is not sent.
        /// </summary>
        public void Excluir(Tipo_Telefone pTipo_Telefone)
        {
            try
            {
                string vSql = "SP_Tipo_Telefone_EXC";

                SqlCommand vCmd = new SqlCommand(vSql);
                vCmd.CommandType = CommandType.StoredProcedure;
                vCmd.Parameters.AddWithValue("@ID", pTipo_Telefone.Id);

                base.ExecuteNonQuery(vCmd);

            }
            catch (SqlException ex)
            {
                throw new DadosException("Erro na exclusão do registro. Contate o administrador do Sistema: " + ex.Message, ex);

            }
        }
    }
}
