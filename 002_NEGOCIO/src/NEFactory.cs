/*
 * Central place for obtaining business-layer objects: each static method returns a brand-new
 * instance of one NE class, with no caching or sharing between calls. None of the created classes
 * holds fields, so a fresh instance per request carries no state from earlier calls.
 */
namespace NEGOCIO
{
    public class NEFactory
    {
        /// <summary>
        /// CelaNE has no members, so the object returned here offers nothing beyond the members
        /// every object has.
        /// </summary>
        public static CelaNE CreateCelaNE()
        {
            return new CelaNE();
        }

        public static PavilhaoNE CreatePavilhaoNE()
        {
            return new PavilhaoNE();
        }

        /// <summary>
        /// DetentoNE is the only class created here whose save method checks for an existing record
        /// before writing.
        /// </summary>
        public static DetentoNE CreateDetentoNE()
        {
            return new DetentoNE();
        }

        public static EnderecoNE CreateEnderecoNE()
        {
            return new EnderecoNE();
        }

        public static ParametrosNE CreateParametrosNE()
        {
            return new ParametrosNE();
        }

        public static PessoaNE CreatePessoaNE()
        {
            return new PessoaNE();
        }

        public static TelefoneNE CreateTelefoneNE()
        {
            return new TelefoneNE();
        }

        public static Tipo_DelitoNE CreateTipo_DelitoNE()
        {
            return new Tipo_DelitoNE();
        }

        public static Tipo_PessoaNE CreateTipo_PessoaNE()
        {
            return new Tipo_PessoaNE();
        }

        public static Tipo_RelacaoNE CreateTipo_RelacaoNE()
        {
            return new Tipo_RelacaoNE();
        }

        public static Tipo_TelefoneNE CreateTipo_TelefoneNE()
        {
            return new Tipo_TelefoneNE();
        }

        public static Unidade_PrisionalNE CreateUnidade_PrisionalNE()
        {
            return new Unidade_PrisionalNE();
        }

        public static UsuarioNE CreateUsuarioNE()
        {
            return new UsuarioNE();
        }

        public static Visitante_DetentoNE CreateVisitante_DetentoNE()
        {
            return new Visitante_DetentoNE();
        }

        public static VisitanteNE CreateVisitanteNE()
        {
            return new VisitanteNE();
        }
    }
}
