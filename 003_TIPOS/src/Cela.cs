/*
 * Holds a cell's id, a pavilion id kept as a bare int rather than a Pavilhao object, and a name.
 */
using System;

namespace TIPOS
{
    [Serializable]
    public class Cela
    {
        int id;
        int pavilhao_id;
        string cela_nome;
        public int Id { get => id; set => id = value; }
        public int Pavilhao_Id { get => pavilhao_id; set => pavilhao_id = value; }
        public string Cela_nome { get => cela_nome; set => cela_nome = value; }
    }
}
