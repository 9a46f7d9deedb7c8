// Stand-in for the PString library: the first commit only names its namespace in a using.
namespace PString
{
    internal class PString
    {
    }
}
