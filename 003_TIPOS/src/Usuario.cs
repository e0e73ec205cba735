/*
 * Serializable user account record with login, password text, name, email, an expiry DateTime, an
 * int Ativo flag, a type string and a Perfil. Perfil is also marked Serializable, so the whole
 * object graph can be serialized together.
 */
using System;

namespace TIPOS
{
    [Serializable]
    public class Usuario
    {
        int id;
        string login;
        string senha;
        string nome;
        string email;
        Perfil perfil;
        DateTime expiraEm;
        int ativo;
        string tipo;

        public int Id { get => id; set => id = value; }
        public string Login { get => login; set => login = value; }
        public string Senha { get => senha; set => senha = value; }
        public string Nome { get => nome; set => nome = value; }
        public string Email { get => email; set => email = value; }
        public DateTime ExpiraEm { get => expiraEm; set => expiraEm = value; }
        /// <summary>
        /// Ativo is an int, not a bool; nothing here limits which values it may hold.
        /// </summary>
        public int Ativo { get => ativo; set => ativo = value; }
        public string Tipo { get => tipo; set => tipo = value; }

        public Perfil Perfil
        {
            get
            {
                if (perfil == null)
                {
                    perfil = new Perfil();
                }
                return perfil;
            }

            set
            {
                perfil = value;
            }
        }
    }
}
