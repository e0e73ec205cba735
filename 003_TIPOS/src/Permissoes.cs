/*
 * Serializable record pairing a user id, stored as a string rather than an int, with a Formulario
 * name.
 */
using System;

namespace TIPOS
{
    [Serializable]
    public class Permissoes
    {
        int id;
        string usuario_id;
        string formulario;

        public int Id { get => id; set => id = value; }
        public string Usuario_ID { get => usuario_id; set => usuario_id = value; }
        public string Formulario { get => formulario; set => formulario = value; }
    }
}
