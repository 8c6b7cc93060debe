// Stand-in for the vendor's registration-key check, which can't be had here: it refuses every code.
namespace Main
{
    internal static class RegistrationKey
    {
        public static bool IsValid(string code)
        {
            return false;
        }
    }
}
