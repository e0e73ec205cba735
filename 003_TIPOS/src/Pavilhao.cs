/*
 * Serializable data holder for a pavilion, holding only an integer id and a name.
 */
using System;

namespace TIPOS
{
    [Serializable]
    public class Pavilhao
    {
        int id;
        string pavilhao_nome;
        public int Id { get => id; set => id = value; }
        public string Pavilhao_Nome { get => pavilhao_nome; set => pavilhao_nome = value; }
    }
}
