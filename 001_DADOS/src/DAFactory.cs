/*
 * Maps each data-access type to a factory method that calls its parameterless constructor, so
 * callers depend on this class and not on the constructors. The DA classes whose code is shown
 * derive from DBConexao, which opens and closes a connection inside each database call. A fresh
 * instance therefore holds no open connection and can be dropped after use.
 */
namespace DADOS
{
    /// <summary>
    /// Single place to create data-access classes; each call returns a new instance, none are shared.
    /// </summary>
    public class DAFactory
    {
        public static PavilhaoDA CreatePavilhaoDA()
        {
            return new PavilhaoDA();
        }

        public static DetentoDA CreateDetentoDA()
        {
            return new DetentoDA();
        }

        /// <summary>
        /// EnderecoDA and ParametrosDA, like DetentoDA, raise DadosException on database errors.
        /// Because DadosException derives from NegocioException, callers in the business layer
        /// catch it as NegocioException.
        /// </summary>
        public static EnderecoDA CreateEnderecoDA()
        {
            return new EnderecoDA();
        }

        public static ParametrosDA CreateParametrosDA()
        {
            return new ParametrosDA();
        }

        public static PessoaDA CreatePessoaDA()
        {
            return new PessoaDA();
        }

        public static TelefoneDA CreateTelefoneDA()
        {
            return new TelefoneDA();
        }

        public static Tipo_DelitoDA CreateTipo_DelitoDA()
        {
            return new Tipo_DelitoDA();
        }

        public static Tipo_PessoaDA CreateTipo_PessoaDA()
        {
            return new Tipo_PessoaDA();
        }

        public static Tipo_RelacaoDA CreateTipo_RelacaoDA()
        {
            return new Tipo_RelacaoDA();
        }

        public static Tipo_TelefoneDA CreateTipo_TelefoneDA()
        {
            return new Tipo_TelefoneDA();
        }

        public static Unidade_PrisionalDA CreateUnidade_PrisionalDA()
        {
            return new Unidade_PrisionalDA();
        }

        public static UsuarioDA CreateUsuarioDA()
        {
            return new UsuarioDA();
        }

        public static Visitante_DetentoDA CreateVisitante_DetentoDA()
        {
            return new Visitante_DetentoDA();
        }

        public static VisitanteDA CreateVisitanteDA()
        {
            return new VisitanteDA();
        }
    }
}
