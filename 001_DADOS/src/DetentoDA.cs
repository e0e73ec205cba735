/*
 * Maps inmate records between the Detento type and the database. Incluir, Alterar and Excluir send
 * parameters to stored procedures through the DBConexao base. The three reads build SELECT text
 * from one shared column list and turn each row into a Detento through Preencher. AdicionarCampos
 * fills the same eight parameters for both insert and update. Each public method catches a
 * SqlException from the database call and rethrows it as DadosException, keeping the original as
 * the inner exception.
 */
using System;
using System.Collections.Generic;
using System.Text;
using CONEXAO;
using TIPOS;
using System.Data;
using System.Data.SqlClient;
using EXCECAO;

namespace DADOS
{
    /// <summary>
    /// Data access for inmates. Writes go through stored procedures; reads join Pessoa so that the
    /// person's name and mother's name come back with the record.
    /// </summary>
    public class DetentoDA : DBConexao
    {
        /// <summary>
        /// Columns are listed by name because Preencher reads them by name. The LEFT JOIN keeps an
        /// inmate whose Pessoa_ID has no person row; its Nome and Nome_Mae then come back as
        /// DBNull, and Convert.ToString turns them into empty strings. The trailing space lets
        /// callers append WHERE or ORDER BY directly.
        /// </summary>
        private const string SELECT_DETENTO =
            "SELECT Detento.ID, Detento.Pessoa_ID, Detento.Cela_ID, Detento.Tipo_Delito_ID, Detento.Prontuario, " +
            "Detento.Data_Prisao, Detento.Limite_Visitantes, Detento.Limite_Saidas, Pessoa.Nome, Pessoa.Nome_Mae " +
            "FROM Detento LEFT JOIN Pessoa ON Pessoa.ID = Detento.Pessoa_ID ";

        //METODO PARA INCLUIR REGISTRO
        public int Incluir(Detento pDetento)
        {
            try
            {
                SqlCommand vCmd = new SqlCommand("SP_DETENTO_INC");
                vCmd.CommandType = CommandType.StoredProcedure;
                // AdicionarCampos also sends @ID, holding the caller's current Id, because the
                // same eight parameters serve the update procedure in Alterar.
                AdicionarCampos(vCmd, pDetento);

                // The insert procedure returns the key that the database made.
                return base.ExecuteScalar(vCmd);
            }
            catch (SqlException ex)
            {
                // The database's own message is appended so the caller sees the cause, and the
                // SqlException stays available as InnerException.
                throw new DadosException("Erro ao inserir registro. Contate o administrador do sistema: " + ex.Message, ex);
            }
        }

        //METODO PARA ALTERAR REGISTRO
        public void Alterar(Detento pDetento)
        {
            try
            {
                SqlCommand vCmd = new SqlCommand("SP_DETENTO_ALT");
                vCmd.CommandType = CommandType.StoredProcedure;
                AdicionarCampos(vCmd, pDetento);

                // The base ExecuteNonQuery returns nothing, so this method cannot tell whether any
                // row matched the given Id.
                base.ExecuteNonQuery(vCmd);
            }
            catch (SqlException ex)
            {
                throw new DadosException("Erro na alteração do registro. Contate o administrador do sistema: " + ex.Message, ex);
            }
        }

        //METODO PARA EXCLUIR REGISTRO
        public void Excluir(int pID)
        {
            try
            {
                SqlCommand vCmd = new SqlCommand("SP_DETENTO_EXC");
                vCmd.CommandType = CommandType.StoredProcedure;
                // Only the key is sent for a delete; none of the fields from AdicionarCampos are
                // needed.
                vCmd.Parameters.AddWithValue("@ID", pID);

                base.ExecuteNonQuery(vCmd);
            }
            catch (SqlException ex)
            {
                throw new DadosException("Erro na exclusão do registro. Contate o administrador do sistema: " + ex.Message, ex);
            }
        }

        //METODO PARA OBTER REGISTROS: an empty table gives an empty list.
        public List<Detento> Obter()
        {
            List<Detento> listaDetentos = new List<Detento>();

            SqlCommand vCmdSelect = new SqlCommand(SELECT_DETENTO + "ORDER BY Pessoa.Nome");

            try
            {
                // ReturnDataTable loads the whole result into memory and closes the connection
                // before any row is mapped, so Preencher runs without a connection open.
                foreach (DataRow vRow in base.ReturnDataTable(vCmdSelect).Rows)
                {
                    listaDetentos.Add(Preencher(vRow));
                }

                return listaDetentos;
            }
            catch (SqlException ex)
            {
                throw new DadosException("Erro ao obter Detentos.", ex);
            }
        }

        /// <summary>
        /// Filters by key when Id is greater than zero, otherwise by a part of the person's name;
        /// with neither set, every inmate is returned. Returns null when nothing matches.
        /// </summary>
        public List<Detento> Obter_PorParametros(Detento pDetento)
        {
            // The list is created only once a row is found, unlike Obter, which returns an empty
            // list when there are no rows.
            List<Detento> listaDetentos = null;

            StringBuilder vSql = new StringBuilder(SELECT_DETENTO);
            // WHERE 1=1 lets whichever optional filter follows start with AND, and lets the query
            // stand as it is when no filter is added.
            vSql.Append("WHERE 1=1 ");

            // The key wins over the name. With Id 7 and Nome "Maria", only the ID condition is
            // added and the name is ignored. When Id is zero or less, pDetento.Pessoa is read, so
            // it must be set then.
            if (pDetento.Id > 0)
            {
                vSql.Append("AND Detento.ID = @pDetento_ID ");
            }
            else if (!string.IsNullOrEmpty(pDetento.Pessoa.Nome))
            {
                vSql.Append("AND Pessoa.Nome LIKE @pPessoa_Nome ");
            }

            vSql.Append("ORDER BY Pessoa.Nome ");

            SqlCommand vCmdSelect = new SqlCommand(vSql.ToString());

            // These tests repeat the SQL tests exactly, so each placeholder placed in the text
            // gets a value and no parameter is added that the text lacks.
            if (pDetento.Id > 0)
            {
                vCmdSelect.Parameters.AddWithValue("@pDetento_ID", pDetento.Id);
            }
            else if (!string.IsNullOrEmpty(pDetento.Pessoa.Nome))
            {
                // Wildcards on both sides match the name anywhere: "aria" becomes "%aria%" and
                // matches "Maria Silva". Case sensitivity follows the database column's collation.
                vCmdSelect.Parameters.AddWithValue("@pPessoa_Nome", "%" + pDetento.Pessoa.Nome + "%");
            }

            try
            {
                DataTable vDtbRegistros = base.ReturnDataTable(vCmdSelect);

                if (vDtbRegistros.Rows.Count > 0)
                {
                    listaDetentos = new List<Detento>();

                    foreach (DataRow vRow in vDtbRegistros.Rows)
                    {
                        listaDetentos.Add(Preencher(vRow));
                    }
                }

                return listaDetentos;
            }
            catch (SqlException ex)
            {
                throw new DadosException("Erro ao obter Detentos.", ex);
            }
        }

        /// <summary>
        /// Returns null when no inmate has the given key.
        /// </summary>
        public Detento Obter_PorPK(int pID)
        {
            SqlCommand vCmdSelect = new SqlCommand(SELECT_DETENTO + "WHERE Detento.ID = @pDetento_ID");
            vCmdSelect.Parameters.AddWithValue("@pDetento_ID", pID);

            try
            {
                DataTable vDtbRegistros = base.ReturnDataTable(vCmdSelect);

                // Only Rows[0] is mapped, since the condition on Detento.ID selects a single key.
                return vDtbRegistros.Rows.Count > 0 ? Preencher(vDtbRegistros.Rows[0]) : null;
            }
            catch (SqlException ex)
            {
                throw new DadosException("Erro ao obter Detento.", ex);
            }
        }

        /// <summary>
        /// Parameter names must match the procedures' parameters. A null text value such as
        /// Prontuario reaches the database as DBNull through the base class's copy. Pessoa, Cela
        /// and Tipo_delito must be non-null objects because their Id is read.
        /// </summary>
        private static void AdicionarCampos(SqlCommand pCmd, Detento pDetento)
        {
            pCmd.Parameters.AddWithValue("@ID", pDetento.Id);
            pCmd.Parameters.AddWithValue("@Pessoa_ID", pDetento.Pessoa.Id);
            pCmd.Parameters.AddWithValue("@Cela_ID", pDetento.Cela.Id);
            pCmd.Parameters.AddWithValue("@Tipo_Delito_ID", pDetento.Tipo_delito.Id);
            pCmd.Parameters.AddWithValue("@Prontuario", pDetento.Prontuario);
            pCmd.Parameters.AddWithValue("@Data_Prisao", pDetento.Data_prisao);
            pCmd.Parameters.AddWithValue("@Limite_Visitantes", pDetento.Limite_visitantes);
            pCmd.Parameters.AddWithValue("@Limite_Saidas", pDetento.Limite_saidas);
        }

        /// <summary>
        /// Reads by the column names in SELECT_DETENTO, so renaming a column there means renaming
        /// it here too. Convert.ToInt32 and Convert.ToDateTime throw on DBNull, so the key,
        /// foreign-key, date and limit columns must hold values; text columns turn DBNull into
        /// empty strings. The code relies on a new Detento already holding Pessoa, Cela and
        /// Tipo_delito objects.
        /// </summary>
        private static Detento Preencher(DataRow pRow)
        {
            Detento detento = new Detento();

            detento.Id = Convert.ToInt32(pRow["ID"]);
            detento.Pessoa.Id = Convert.ToInt32(pRow["Pessoa_ID"]);
            detento.Pessoa.Nome = Convert.ToString(pRow["Nome"]);
            detento.Pessoa.Nome_mae = Convert.ToString(pRow["Nome_Mae"]);
            detento.Cela.Id = Convert.ToInt32(pRow["Cela_ID"]);
            detento.Tipo_delito.Id = Convert.ToInt32(pRow["Tipo_Delito_ID"]);
            detento.Prontuario = Convert.ToString(pRow["Prontuario"]);
            detento.Data_prisao = Convert.ToDateTime(pRow["Data_Prisao"]);
            detento.Limite_visitantes = Convert.ToInt32(pRow["Limite_Visitantes"]);
            detento.Limite_saidas = Convert.ToInt32(pRow["Limite_Saidas"]);

            return detento;
        }
    }
}
