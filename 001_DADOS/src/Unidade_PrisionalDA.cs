/*
 * Writes Unidade_Prisional records through the SP_Unidade_Prisional insert, update and delete
 * stored procedures, executed by the inherited ExecuteNonQuery. Insert and update bind six
 * parameters, including the unit's director taken from the attached Pessoa, and delete binds only
 * Id. Each SqlException is rethrown as DadosException with the database message appended.
 */
using CONEXAO;
using TIPOS;
using System.Data.SqlClient;
using System.Data;
using EXCECAO;


namespace DADOS
{
    public class Unidade_PrisionalDA : DBConexao
    {
        public void Incluir(Unidade_Prisional pUnidade_Prisional)
        {
            try
            {
                string vSql = "SP_Unidade_Prisional_INC";

                SqlCommand vCmd = new SqlCommand(vSql);
                vCmd.CommandType = CommandType.StoredProcedure;
                vCmd.Parameters.AddWithValue("@ID", pUnidade_Prisional.Id);
                vCmd.Parameters.AddWithValue("@Nome", pUnidade_Prisional.Nome);
                // @Diretor receives the Id of the attached Pessoa, so Pessoa must not be null. The
                // NullReferenceException it would raise is not wrapped in DadosException.
                vCmd.Parameters.AddWithValue("@Diretor", pUnidade_Prisional.Pessoa.Id);
                vCmd.Parameters.AddWithValue("@SIGLA", pUnidade_Prisional.Sigla);
                vCmd.Parameters.AddWithValue("@Endereco", pUnidade_Prisional.Endereco);
                vCmd.Parameters.AddWithValue("@Telefone", pUnidade_Prisional.Telefone);

                base.ExecuteNonQuery(vCmd);

            }
            catch (SqlException ex)
            {
                throw new DadosException("Erro ao inserir registro. Contate o administrador do Sistema: " + ex.Message, ex);

            }
        }

        public void Alterar(Unidade_Prisional pUnidade_Prisional)
        {
            try
            {
                string vSql = "SP_Unidade_Prisional_ALT";

                SqlCommand vCmd = new SqlCommand(vSql);
                vCmd.CommandType = CommandType.StoredProcedure;
                vCmd.Parameters.AddWithValue("@ID", pUnidade_Prisional.Id);
                vCmd.Parameters.AddWithValue("@Nome", pUnidade_Prisional.Nome);
                // Binds the same six parameters as Incluir, director included, so the two lists
                // have to change together.
                vCmd.Parameters.AddWithValue("@Diretor", pUnidade_Prisional.Pessoa.Id);
                vCmd.Parameters.AddWithValue("@SIGLA", pUnidade_Prisional.Sigla);
                vCmd.Parameters.AddWithValue("@Endereco", pUnidade_Prisional.Endereco);
                vCmd.Parameters.AddWithValue("@Telefone", pUnidade_Prisional.Telefone);

                base.ExecuteNonQuery(vCmd);

            }
            catch (SqlException ex)
            {
                throw new DadosException("Erro na alteração do registro. Contate o administrador do Sistema: " + ex.Message, ex);

            }
        }

        /// <summary>
        /// Only Id is bound; the name, director, SIGLA, address and phone on the argument are
        /// ignored.
        /// </summary>
        public void Excluir(Unidade_Prisional pUnidade_Prisional)
        {
            try
            {
                string vSql = "SP_Unidade_Prisional_EXC";

                SqlCommand vCmd = new SqlCommand(vSql);
                vCmd.CommandType = CommandType.StoredProcedure;
                vCmd.Parameters.AddWithValue("@ID", pUnidade_Prisional.Id);

                base.ExecuteNonQuery(vCmd);

            }
            catch (SqlException ex)
            {
                throw new DadosException("Erro na exclusão do registro. Contate o administrador do Sistema: " + ex.Message, ex);

            }
        }
    }
}
