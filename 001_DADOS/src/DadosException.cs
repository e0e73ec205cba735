using System;

namespace EXCECAO
{
    /// <summary>
    /// Error of the data layer; it derives from NegocioException so that the NE wrappers catch it.
    /// </summary>
    public class DadosException : NegocioException
    {
        public DadosException(string pMensagem, Exception pExcecao)
            : base(pMensagem, pExcecao)
        {
        }
    }
}
