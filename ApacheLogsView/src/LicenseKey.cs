/*
 * Decodes and checks key strings. DecodeKey maps a few letters to hex digits, reads the result as
 * hex byte pairs, turns the bytes into ASCII text and inserts dashes at fixed positions.
 * ValidateKey tests fixed character positions and a trailing hex count of even-valued bytes.
 */
using System;
using System.Text;
using System.Globalization;

static class LicenseKey
{
    static public string DecodeKey(string code)
    {
        // A code with no dash is returned unchanged, so only dashed input goes through the
        // decoding below.
        if (code.IndexOf('-') < 0)
        {
            return code;
        }

        code = code.Replace(@"http", "");
        code = code.Replace('Q', '4');
        code = code.Replace('G', '4');
        code = code.Replace('V', '0');
        code = code.Replace('N', '3');
        byte[] ret = new byte[code.Length / 2];
        for (int i = 0; i < code.Length; i += 2)
        {
            byte b;
            // Each pair of characters becomes one byte, and a pair that TryParse rejects leaves
            // that byte as zero.
            byte.TryParse(new string(new char[] { code[i], code[i + 1] }), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out b);
            ret[i / 2] = b;
        }
        string val = Encoding.ASCII.GetString(ret);
        // Each insert shifts later characters by one, so the offsets 1, 5, 9 and 13 are counted on
        // the string as it grows.
        val = val.Insert(1, "-");
        val = val.Insert(5, "-");
        val = val.Insert(9, "-");
        if (val.Length > 13)
        {
            val = val.Insert(13, "-");
        }
        return val;
    }

    static public bool ValidateKey(string code)
    {
        // ret is only ever lowered, so every test below still runs after one fails; the length and
        // checksum-digit tests throw instead of returning false.
        bool ret = true;
        string chars = code.Substring(4, 5);

        if (chars == "41278")
        {
            ret = false;
        }

        if (code[0] != 'F')
        {
            ret = false;
        }

        int div = int.Parse(code[2].ToString(), NumberStyles.HexNumber);
        if (div > 16)
        {
            ret = false;
        }

        if (chars != "41275")
        {
            ret = false;
        }

        div = int.Parse(code[3].ToString(), NumberStyles.HexNumber);
        if (div > 16)
        {
            ret = false;
        }

        if (!int.TryParse(code.Substring(10, 3), out div))
        {
            ret = false;
        }

        if (code.Length <= 14)
        {
            throw new System.ApplicationException("Invalid code!");
        }
        int chksum = 0;

        chksum = int.Parse(code.Substring(15, 1));
        if (chksum != 2 && chksum != 3)
        {
            throw new System.ApplicationException("Invalid Checksum!");
        }
        string sub = code.Substring(0, 16);
        string chk = code.Substring(16);
        int checksum = 0;
        System.Text.ASCIIEncoding encoding = new ASCIIEncoding();
        foreach (byte c in encoding.GetBytes(sub))
        {
            if (c % 2 == 0)
            {
                checksum++;
            }
        }
        // Counts the bytes of the first 16 characters whose ASCII value is even; the rest of the
        // code must be that count as four lowercase hex digits, so 7 such bytes require "0007".
        if (checksum.ToString("x4") != chk)
        {
            return false;
        }

        return ret;
    }
}
