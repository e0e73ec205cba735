/*
 * Person record with names, parents' names, birth date, sex and several document numbers held as
 * strings, plus a lazily created Tipo_Pessoa. Detento, Endereco, Telefone, Visitante and
 * Unidade_Prisional each point to a Pessoa through the same create-on-read getter.
 */
using System;

namespace TIPOS
{
    public class Pessoa
    {
        Tipo_Pessoa tipo_pessoa;
        int id;
        string nome;
        string apelido;
        /// <summary>
        /// A single char; an unset value stays '\0', the default for char.
        /// </summary>
        char sexo;
        int situacao;
        string observacao;
        string nome_mae;
        string nome_pai;
        /// <summary>
        /// Unset, this holds DateTime.MinValue rather than null, since DateTime is a value type.
        /// </summary>
        DateTime data_nascimento;
        string rg;
        string cpf;
        string ctps;
        string reservista;

        public int Id { get => id; set => id = value; }
        public string Nome { get => nome; set => nome = value; }
        public string Apelido { get => apelido; set => apelido = value; }
        public char Sexo { get => sexo; set => sexo = value; }
        public int Situacao { get => situacao; set => situacao = value; }
        public string Observacao { get => observacao; set => observacao = value; }
        public string Nome_mae { get => nome_mae; set => nome_mae = value; }
        public string Nome_pai { get => nome_pai; set => nome_pai = value; }
        public DateTime Data_nascimento { get => data_nascimento; set => data_nascimento = value; }
        public string Rg { get => rg; set => rg = value; }
        public string Cpf { get => cpf; set => cpf = value; }
        public string Ctps { get => ctps; set => ctps = value; }
        public string Reservista { get => reservista; set => reservista = value; }

        /// <summary>
        /// On first read with no value set, an empty Tipo_Pessoa with Id 0 is created and kept.
        /// </summary>
        public Tipo_Pessoa Tipopessoa
        {
            get
            {
                if (tipo_pessoa == null)
                {
                    tipo_pessoa = new Tipo_Pessoa();
                }
                return tipo_pessoa;
            }

            set
            {
                tipo_pessoa = value;
            }
        }
    }
}
