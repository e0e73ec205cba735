/*
 * Holds a loosely typed value in int, string, DateTime or object slots, together with an Alteracao
 * that carries one TiposAlteracao value.
 */
using System;

namespace TIPOS
{
    public class Generica
    {
        int inteiro;
        string strng;
        DateTime dataHora;
        Object obj;
        Alteracao alteracao;


        public int Inteiro { get => inteiro; set => inteiro = value; }
        public string String { get => strng; set => strng = value; }
        public DateTime DataHora { get => dataHora; set => dataHora = value; }
        public object Objeto { get => obj; set => obj = value; }
        public Alteracao Alteracao { get => alteracao; set => alteracao = value; }

        /// <summary>
        /// Every Generica starts with its own Alteracao, whose Tipo is Incluir because that is the
        /// first enum member.
        /// </summary>
        public Generica()
        {
            this.Alteracao = new Alteracao();
        }
    }
    public class Alteracao
    {
        public enum TiposAlteracao {Incluir, Excluir, Alterar, Erro };

        TiposAlteracao tipo;

        public TiposAlteracao Tipo { get => tipo; set => tipo = value; }

        /// <summary>
        /// Returns a new instance whose Tipo is Incluir, the enum default.
        /// </summary>
        public static Alteracao CreateAlteracao()
        {
            return new Alteracao();
        }
    }
}
