/*
 * Defines fixed error message texts as string constants.
 */
namespace Velrinia.WebSpider
{
    public class ErrorMessages
    {
        public const string ERROR_0 = "Unknown variable unit.";
        public const string ERROR_1 = "Error in retreiving data from host.";
        public const string ERROR_2 = "Unhandled protocol scheme.";
    }
}
