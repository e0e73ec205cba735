/*
 * Maintains Tipo_Pessoa records by calling the SP_Tipo_Pessoa insert, update and delete procedures
 * through the inherited ExecuteNonQuery. Insert and update send Id and Descricao, while delete
 * sends only Id. A SqlException is turned into a DadosException whose message includes the
 * database text; any other exception is not caught.
 */
using CONEXAO;
using TIPOS;
using System.Data.SqlClient;
using System.Data;
using EXCECAO;


namespace DADOS
{
    public class Tipo_PessoaDA : DBConexao
    {
        public void Incluir(Tipo_Pessoa pTipo_Pessoa)
        {
            try
            {
                string vSql = "SP_Tipo_Pessoa_INC";

                SqlCommand vCmd = new SqlCommand(vSql);
                vCmd.CommandType = CommandType.StoredProcedure;
                vCmd.Parameters.AddWithValue("@ID", pTipo_Pessoa.Id);
                vCmd.Parameters.AddWithValue("@Descricao", pTipo_Pessoa.Descricao);

                base.ExecuteNonQuery(vCmd);

            }
            catch (SqlException ex)
            {
                throw new DadosException("Erro ao inserir registro. Contate o administrador do Sistema: " + ex.Message, ex);

            }
        }

        /// <summary>
        /// Mirrors the parameter list of Incluir, so a field added to one must be added to the
        /// other.
        /// </summary>
        public void Alterar(Tipo_Pessoa pTipo_Pessoa)
        {
            try
            {
                string vSql = "SP_Tipo_Pessoa_ALT";

                SqlCommand vCmd = new SqlCommand(vSql);
                vCmd.CommandType = CommandType.StoredProcedure;
                vCmd.Parameters.AddWithValue("@ID", pTipo_Pessoa.Id);
                vCmd.Parameters.AddWithValue("@Descricao", pTipo_Pessoa.Descricao);

                base.ExecuteNonQuery(vCmd);

            }
            catch (SqlException ex)
            {
                throw new DadosException("Erro na alteração do registro. Contate o administrador do Sistema: " + ex.Message, ex);

            }
        }

        /// <summary>
        /// Only the Id of the argument is bound; its Descricao plays no part in the delete.
        /// </summary>
        public void Excluir(Tipo_Pessoa pTipo_Pessoa)
        {
            try
            {
                string vSql = "SP_Tipo_Pessoa_EXC";

                SqlCommand vCmd = new SqlCommand(vSql);
                vCmd.CommandType = CommandType.StoredProcedure;
                vCmd.Parameters.AddWithValue("@ID", pTipo_Pessoa.Id);

                base.ExecuteNonQuery(vCmd);

            }
            catch (SqlException ex)
            {
                throw new DadosException("Erro na exclusão do registro. Contate o administrador do Sistema: " + ex.Message, ex);

            }
        }
    }
}
