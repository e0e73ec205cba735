using System;

namespace EXCECAO
{
    /// <summary>
    /// Error of the business layer; the NE classes catch it around each call to the data layer.
    /// </summary>
    public class NegocioException : Exception
    {
        public NegocioException(string pMensagem)
            : base(pMensagem)
        {
        }

        public NegocioException(string pMensagem, Exception pExcecao)
            : base(pMensagem, pExcecao)
        {
        }
    }
}
