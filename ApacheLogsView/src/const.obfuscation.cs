/// <summary>
/// Decodes a byte buffer in place with a three-byte key. A linear congruential generator seeded
/// from key[0], key[2], the buffer length and key[1] supplies one keystream byte per position. Each
/// byte is XORed with that keystream byte, with key[1], and with 3 plus the previous encoded byte,
/// so the decoding has to run from start to end.
/// </summary>
internal static class Cipher
{

    static public byte[] Decode(byte[] key, byte[] buffer)
    {
        const uint mul = 214013u;
        const uint add = 2531011u;
        byte key0 = key[1];
        int len = buffer.Length;
        byte xor = (byte)((len + 11) ^ (key0 + 7));
        uint seed = (uint)(key[0] | (key[2] << 8)) + ((uint)xor << 3);
        ushort mix8 = 0;
        for (int i = 0; i < len; ++i)
        {
            // One generator step feeds two positions: bits 16 to 23 of the seed go to the even
            // byte and bits 24 to 31 to the next one.
            if ((i & 1) == 0)
            {
                seed = unchecked(seed * mul + add);
                mix8 = (ushort)(seed >> 16);
            }
            byte b1 = (byte)mix8;
            mix8 >>= 8;
            byte b0 = buffer[i];
            buffer[i] = unchecked((byte)(b0 ^ key0 ^ (xor + 3) ^ b1));
            // The chaining uses the encoded byte, not the decoded one.
            xor = b0;
        }

        return buffer;
    }


}
