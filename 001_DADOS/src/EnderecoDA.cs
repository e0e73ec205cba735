/*
 * Sends address changes to the SP_Endereco_* stored procedures through the DBConexao base. This
 * class has no read. Incluir returns nothing, unlike DetentoDA.Incluir, which returns the key the
 * database made. AdicionarCampos fills the same ten parameters for both insert and update. Each
 * public method turns a SqlException into a DadosException that carries the database's message.
 */
using CONEXAO;
using TIPOS;
using System.Data.SqlClient;
using System.Data;
using EXCECAO;


namespace DADOS
{
    /// <summary>
    /// Data access for addresses; each address belongs to a person by key.
    /// </summary>
    public class EnderecoDA : DBConexao
    {
        public void Incluir(Endereco pEndereco)
        {
            try
            {
                string vSql = "SP_Endereco_INC";

                SqlCommand vCmd = new SqlCommand(vSql);
                vCmd.CommandType = CommandType.StoredProcedure;
                AdicionarCampos(vCmd, pEndereco);

                base.ExecuteNonQuery(vCmd);

            }
            catch (SqlException ex)
            {
                throw new DadosException("Erro ao inserir registro. Contate o administrador do Sistema: " + ex.Message, ex);

            }
        }

        public void Alterar(Endereco pEndereco)
        {
            try
            {
                string vSql = "SP_Endereco_ALT";

                SqlCommand vCmd = new SqlCommand(vSql);
                vCmd.CommandType = CommandType.StoredProcedure;
                AdicionarCampos(vCmd, pEndereco);

                base.ExecuteNonQuery(vCmd);

            }
            catch (SqlException ex)
            {
                throw new DadosException("Erro na alteração do registro. Contate o administrador do Sistema: " + ex.Message, ex);

            }
        }

        /// <summary>
        /// Excluir takes the whole Endereco but sends only its Id, so the other fields may hold
        /// anything.
        /// </summary>
        public void Excluir(Endereco pEndereco)
        {
            try
            {
                string vSql = "SP_Endereco_EXC";

                SqlCommand vCmd = new SqlCommand(vSql);
                vCmd.CommandType = CommandType.StoredProcedure;
                vCmd.Parameters.AddWithValue("@ID", pEndereco.Id);

                base.ExecuteNonQuery(vCmd);

            }
            catch (SqlException ex)
            {
                throw new DadosException("Erro na exclusão do registro. Contate o administrador do Sistema: " + ex.Message, ex);

            }
        }

        /// <summary>
        /// Pessoa must be set because its Id is read. Null text fields such as Complemento reach
        /// the database as DBNull through the base class's copy. Parameter names must match those
        /// of both SP_Endereco_INC and SP_Endereco_ALT.
        /// </summary>
        private static void AdicionarCampos(SqlCommand pCmd, Endereco pEndereco)
        {
            pCmd.Parameters.AddWithValue("@ID", pEndereco.Id);
            pCmd.Parameters.AddWithValue("@Pessoa_ID", pEndereco.Pessoa.Id);
            pCmd.Parameters.AddWithValue("@Logradouro", pEndereco.Logradouro);
            pCmd.Parameters.AddWithValue("@Numero", pEndereco.Numero);
            pCmd.Parameters.AddWithValue("@Complemento", pEndereco.Complemento);
            pCmd.Parameters.AddWithValue("@Bairro", pEndereco.Bairro);
            pCmd.Parameters.AddWithValue("@Cidade", pEndereco.Cidade);
            pCmd.Parameters.AddWithValue("@UF", pEndereco.Uf);
            pCmd.Parameters.AddWithValue("@CEP", pEndereco.Cep);
            pCmd.Parameters.AddWithValue("@Observacao", pEndereco.Observacao);
        }
    }
}
