/*
 * Writes the records that link a Visitante to a Detento with a Tipo_Relacao, through three stored
 * procedures and the execute helper inherited from DBConexao. Incluir and Alterar send the same
 * four parameters, the record's own Id plus the Ids of its Visitante, Detento and Tipo_Relacao,
 * while Excluir sends only the Id. No result is read back, and only SqlException is turned into
 * DadosException carrying the driver error as inner exception.
 */
using System.Data.SqlClient;
using System.Data;
using System.Data.OleDb;
using CONEXAO;
using TIPOS;
using EXCECAO;

namespace DADOS
{
    public class Visitante_DetentoDA: DBConexao
    {
        /// <summary>
        /// Visitante, Detento and Tipo_Relacao must all be set; a null one throws
        /// NullReferenceException while the parameters are built, and that exception is not
        /// rewrapped because the handler only catches SqlException.
        /// </summary>
        public void Incluir(Visitante_Detento pVisitante_Detento)
        {
            try
            {
                string strSQL = "SP_Visitante_Detento_INC";

                SqlCommand comando = new SqlCommand(strSQL);
                comando.CommandType = CommandType.StoredProcedure;

                comando.Parameters.AddWithValue("@ID", pVisitante_Detento.Id);
                comando.Parameters.AddWithValue("@Visitante_ID", pVisitante_Detento.Visitante.Id);
                comando.Parameters.AddWithValue("@Detento_ID", pVisitante_Detento.Detento.Id);
                comando.Parameters.AddWithValue("@Tipo_Relacao_ID", pVisitante_Detento.Tipo_Relacao.Id);

                this.ExecuteNonQuery(comando);
            }
            catch (SqlException erro)
            {
                throw new DadosException("Erro ao inserir registro. Contate o administrador do Sistema: " + erro.Message, erro);
            }
        }


        /// <summary>
        /// Keep this parameter list in step with Incluir, since both procedures receive the same
        /// four names.
        /// </summary>
        public void Alterar(Visitante_Detento pVisitante_Detento)
        {
            try
            {
                string strSQL = "SP_Visitante_Detento_ALT";

                SqlCommand comando = new SqlCommand(strSQL);
                comando.CommandType = CommandType.StoredProcedure;

                comando.Parameters.AddWithValue("@ID", pVisitante_Detento.Id);
                comando.Parameters.AddWithValue("@Visitante_ID", pVisitante_Detento.Visitante.Id);
                comando.Parameters.AddWithValue("@Detento_ID", pVisitante_Detento.Detento.Id);
                comando.Parameters.AddWithValue("@Tipo_Relacao_ID", pVisitante_Detento.Tipo_Relacao.Id);

                this.ExecuteNonQuery(comando);
            }
            catch (SqlException erro)
            {
                throw new DadosException("Erro na alteração do registro. Contate o administrador do Sistema: " + erro.Message, erro);
            }
        }

        
        /// <summary>
        /// Only Id is read, so the linked objects may be null when deleting.
        /// </summary>
        public void Excluir(Visitante_Detento pVisitante_Detento)
        {
            try
            {
                string strSQL = "SP_Visitante_Detento_EXC";

                SqlCommand comando = new SqlCommand(strSQL);
                comando.CommandType = CommandType.StoredProcedure;

                comando.Parameters.AddWithValue("@ID", pVisitante_Detento.Id);
                
                this.ExecuteNonQuery(comando);
            }
            catch (SqlException erro)
            {
                throw new DadosException("Erro na exclusão do registro. Contate o administrador do Sistema: " + erro.Message, erro);
            }
        }
    }
}
