/*
 * Serializable record with an id and a description; Usuario references it as its Perfil.
 */
using System;

namespace TIPOS
{
    [Serializable]
    public class Perfil
    {
        int id;
        string descricao;
        public int Id { get => id; set => id = value; }
        public string Descricao { get => descricao; set => descricao = value; }
    }
}
