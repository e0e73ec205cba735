/*
 * Writes visitor records through three stored procedures, using the execute helper inherited from
 * DBConexao. Each method builds a stored-procedure SqlCommand, binds values from the Visitante
 * passed in and runs it without reading a result; only SqlException is rewrapped as DadosException
 * with the driver error as inner exception.
 */
using System.Data.SqlClient;
using System.Data;
using System.Data.OleDb;
using CONEXAO;
using TIPOS;
using EXCECAO;

namespace DADOS
{
    public class VisitanteDA: DBConexao
    {
        /// <summary>
        /// Sends both the record's own Id and the linked Pessoa's Id; a null Pessoa throws
        /// NullReferenceException before the database is called. Nothing is read back, so
        /// pVisitante.Id is not updated here.
        /// </summary>
        public void Incluir(Visitante pVisitante)
        {
            try
            {
                string strSQL = "SP_Visitante_INC";

                SqlCommand comando = new SqlCommand(strSQL);
                comando.CommandType = CommandType.StoredProcedure;

                comando.Parameters.AddWithValue("@ID", pVisitante.Id);
                comando.Parameters.AddWithValue("@Pessoa_ID", pVisitante.Pessoa.Id);

                this.ExecuteNonQuery(comando);
            }
            catch (SqlException erro)
            {
                throw new DadosException("Erro ao inserir registro. Contate o administrador do Sistema: " + erro.Message, erro);
            }
        }


        /// <summary>
        /// Binds the same two parameters as Incluir.
        /// </summary>
        public void Alterar(Visitante pVisitante)
        {
            try
            {
                string strSQL = "SP_Visitante_ALT";

                SqlCommand comando = new SqlCommand(strSQL);
                comando.CommandType = CommandType.StoredProcedure;

                comando.Parameters.AddWithValue("@ID", pVisitante.Id);
                comando.Parameters.AddWithValue("@Pessoa_ID", pVisitante.Pessoa.Id);

                this.ExecuteNonQuery(comando);
            }
            catch (SqlException erro)
            {
                throw new DadosException("Erro na alteração do registro. Contate o administrador do Sistema: " + erro.Message, erro);
            }
        }


        /// <summary>
        /// Only Id is read from pVisitante, so Pessoa may be left unset.
        /// </summary>
        public void Excluir(Visitante pVisitante)
        {
            try
            {
                string strSQL = "SP_Visitante_EXC";

                SqlCommand comando = new SqlCommand(strSQL);
                comando.CommandType = CommandType.StoredProcedure;

                comando.Parameters.AddWithValue("@ID", pVisitante.Id);
                
                this.ExecuteNonQuery(comando);
            }
            catch (SqlException erro)
            {
                throw new DadosException("Erro na exclusão do registro. Contate o administrador do Sistema: " + erro.Message, erro);
            }
        }
    }
}
