/*
 * Turns an identifier string into a 13-digit EAN-13 style code: twelve digits made of "209"
 * followed by the identifier padded or cut to nine characters, then a weighted check digit.
 */
namespace Cirrus.Core.Extensions;

public static class GenCodeExtension
{
    public static string GenCodeToEAN13(this string strWithId)
    {
        String str = $"000000000{strWithId}";
        // Only the last nine characters are kept, so "42" gives "209000000042" and a longer
        // identifier loses its leading characters.
        str = "209" + str.Substring(str.Length - 9);
        char[] c = str.ToArray();
        int charac0 = Convert.ToInt32(c[0].ToString());
        int charac1 = Convert.ToInt32(c[1].ToString());
        int charac2 = Convert.ToInt32(c[2].ToString());
        int charac3 = Convert.ToInt32(c[3].ToString());
        int charac4 = Convert.ToInt32(c[4].ToString());
        int charac5 = Convert.ToInt32(c[5].ToString());
        int charac6 = Convert.ToInt32(c[6].ToString());
        int charac7 = Convert.ToInt32(c[7].ToString());
        int charac8 = Convert.ToInt32(c[8].ToString());
        int charac9 = Convert.ToInt32(c[9].ToString());
        int charac10 = Convert.ToInt32(c[10].ToString());
        int charac11 = Convert.ToInt32(c[11].ToString());

        // Digits at even indexes weigh 1 and digits at odd indexes weigh 3; any character that is
        // not a digit makes Convert.ToInt32 throw a FormatException.
        int somme = charac0 + charac2 + charac4 + charac6 + charac8 + charac10 + 3 * (charac1 + charac3 + charac5 + charac7 + charac9 + charac11);
        // For "209000000042" the sum is 15 + 3 × 2 = 21, so res is 9 and the code is
        // "2090000000429"; a sum ending in 0 gives a check digit of 0.
        int res = 10 - somme % 10;
        if (res == 10)
        {
            res = 0;
        }

        return str + res.ToString();
    }
}
