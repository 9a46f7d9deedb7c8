// Stand-in for the PString library: the program only names its namespace in a using.
namespace PString
{
    internal class PString
    {
    }
}
