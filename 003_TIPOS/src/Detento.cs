/*
 * Data holder for a detainee record. It combines a Pessoa, a Cela and a Tipo_Delito with scalar
 * fields: prontuario, arrest date, and visitor and outing limits. The three object properties
 * create an empty instance on first read when their field is null. Callers can therefore chain
 * into them, for example detento.Cela.Id, without null checks.
 */
using System;

namespace TIPOS
{
    public class Detento
    {
        Pessoa pessoa;
        Cela cela;
        Tipo_Delito tipo_delito;
        int id;
        string prontuario;
        DateTime data_prisao;
        int limite_visitantes;
        int limite_saidas;

        public int Id { get => id; set => id = value; }
        public string Prontuario { get => prontuario; set => prontuario = value; }
        public DateTime Data_prisao { get => data_prisao; set => data_prisao = value; }
        public int Limite_visitantes { get => limite_visitantes; set => limite_visitantes = value; }
        public int Limite_saidas { get => limite_saidas; set => limite_saidas = value; }

        /// <summary>
        /// Null can be assigned here, but the next read replaces it with a fresh empty Pessoa, so a
        /// caller never gets null back.
        /// </summary>
        public Pessoa Pessoa
        {
            get
            {
                if (pessoa == null)
                {
                    pessoa = new Pessoa();
                }
                return pessoa;
            }

            set
            {
                pessoa = value;
            }
        }
        public Cela Cela { 
            get
            {
                if (cela == null)
                {
                    cela = new Cela();
                }
                return cela;
            }

            set
            {
                cela = value;
            }
        }

        public Tipo_Delito Tipo_delito
        {
            get
            {
                if (tipo_delito == null)
                {
                    tipo_delito = new Tipo_Delito();
                }
                return tipo_delito;
            }

            set
            {
                tipo_delito = value;
            }
        }
    }
}
