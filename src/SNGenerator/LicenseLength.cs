/*
 * Key lengths for the serial-number generator; each value is the number of characters.
 */
namespace SNGenerator
{
    public enum LicenseLength
    {
        SN16 = 16,
        SN20 = 20,
        SN24 = 24,
        SN28 = 28,
        SN32 = 32
    }

    public enum LicenseNumLength
    {
        SN6 = 6,
        SN8 = 8,
        SN10 = 10,
        SN12 = 12
    }
}
