/*
 * Sends Pessoa records to the insert, update and delete stored procedures through the inherited
 * ExecuteNonQuery; this class has no read methods. Insert and update bind the same fourteen
 * parameters from the entity, including the key of its Tipopessoa, while delete binds only the
 * entity's Id. Any SqlException is rethrown as DadosException with the database message appended,
 * and nothing from the procedures is returned to the caller.
 */
using CONEXAO;
using TIPOS;
using System.Data.SqlClient;
using System.Data;
using System;
using EXCECAO;

namespace DADOS
{
    public class PessoaDA : DBConexao
    {
        public void Incluir(Pessoa pPessoa)
        {
            try
            {
                String vSql = "SP_Pessoa_INC";

                SqlCommand vCmd = new SqlCommand(vSql);
                vCmd.CommandType = CommandType.StoredProcedure;
                vCmd.Parameters.AddWithValue("@ID", pPessoa.Id);
                // pPessoa.Tipopessoa must be set because its Id is read here. A null reference
                // throws NullReferenceException, which the SqlException handler does not convert.
                vCmd.Parameters.AddWithValue("@Tipo_Pessoa", pPessoa.Tipopessoa.Id);
                vCmd.Parameters.AddWithValue("@Nome", pPessoa.Nome);
                vCmd.Parameters.AddWithValue("@Apelido", pPessoa.Apelido);
                vCmd.Parameters.AddWithValue("@Sexo", pPessoa.Sexo);
                vCmd.Parameters.AddWithValue("@Situacao", pPessoa.Situacao);
                vCmd.Parameters.AddWithValue("@Observacao", pPessoa.Observacao);
                vCmd.Parameters.AddWithValue("@Nome_Mae", pPessoa.Nome_mae);
                vCmd.Parameters.AddWithValue("@Nome_Pai", pPessoa.Nome_pai);
                vCmd.Parameters.AddWithValue("@Data_Nascimento", pPessoa.Data_nascimento);
                vCmd.Parameters.AddWithValue("@RG", pPessoa.Rg);
                vCmd.Parameters.AddWithValue("@CPF", pPessoa.Cpf);
                vCmd.Parameters.AddWithValue("@CTPS", pPessoa.Ctps);
                vCmd.Parameters.AddWithValue("@Reservista", pPessoa.Reservista);

                base.ExecuteNonQuery(vCmd);
            }

            catch (SqlException ex)
            {
                throw new DadosException("Erro ao inserir registro. Contate o administrador do Sistema: " + ex.Message, ex);
            }

        }

        /// <summary>
        /// Binds the same fourteen parameters, in the same order, as Incluir. The two lists have to
        /// change together whenever a field is added or removed.
        /// </summary>
        public void Alterar(Pessoa pPessoa)
        {
            try
            {
                String vSql = "SP_Pessoa_ALT";

                SqlCommand vCmd = new SqlCommand(vSql);
                vCmd.CommandType = CommandType.StoredProcedure;
                vCmd.Parameters.AddWithValue("@ID", pPessoa.Id);
                vCmd.Parameters.AddWithValue("@Tipo_Pessoa", pPessoa.Tipopessoa.Id);
                vCmd.Parameters.AddWithValue("@Nome", pPessoa.Nome);
                vCmd.Parameters.AddWithValue("@Apelido", pPessoa.Apelido);
                vCmd.Parameters.AddWithValue("@Sexo", pPessoa.Sexo);
                vCmd.Parameters.AddWithValue("@Situacao", pPessoa.Situacao);
                vCmd.Parameters.AddWithValue("@Observacao", pPessoa.Observacao);
                vCmd.Parameters.AddWithValue("@Nome_Mae", pPessoa.Nome_mae);
                vCmd.Parameters.AddWithValue("@Nome_Pai", pPessoa.Nome_pai);
                vCmd.Parameters.AddWithValue("@Data_Nascimento", pPessoa.Data_nascimento);
                vCmd.Parameters.AddWithValue("@RG", pPessoa.Rg);
                vCmd.Parameters.AddWithValue("@CPF", pPessoa.Cpf);
                vCmd.Parameters.AddWithValue("@CTPS", pPessoa.Ctps);
                vCmd.Parameters.AddWithValue("@Reservista", pPessoa.Reservista);

                base.ExecuteNonQuery(vCmd);
            }

            catch (SqlException ex)
            {
                throw new DadosException("Erro na alteração do registro. Contate o administrador do Sistema: " + ex.Message, ex);
            }

        }

        /// <summary>
        /// Takes the whole Pessoa but binds only its Id; every other field on the argument is
        /// ignored.
        /// </summary>
        public void Excluir(Pessoa pPessoa)
        {
            try
            {
                String vSql = "SP_Pessoa_EXC";

                SqlCommand vCmd = new SqlCommand(vSql);
                vCmd.CommandType = CommandType.StoredProcedure;
                vCmd.Parameters.AddWithValue("@ID", pPessoa.Id);

                base.ExecuteNonQuery(vCmd);
            }

            catch (SqlException ex)
            {
                throw new DadosException("Erro na exclusão do registro. Contate o administrador do Sistema: " + ex.Message, ex);
            }

        }
    }
}
