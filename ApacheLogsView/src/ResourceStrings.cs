using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;

internal static partial class ResourceStrings
{
	#region Nested Types

	[DefaultMember("Item")]
	internal sealed class StringCache
	{
		#region Nested Types

		internal struct Bucket
		{
			#region Public Fields

			public int Key;

			public string Value;

			#endregion Public Fields
		}

		#endregion Nested Types

		#region Private Fields

		private Bucket[] buckets;

		private int count;

		#endregion Private Fields

		#region Public Constructors

		public StringCache()
		{
			buckets = new Bucket[16];
		}

		/// <summary>
		/// Sizes the table to the smallest power of two at least twice the requested count, with a
		/// minimum of 16. If the doubling overflows to a negative value, the size falls back to 16.
		/// </summary>
		public StringCache(int i)
		{
			int size = 16;
			i <<= 1;
			while (size < i && size > 0)
			{
				size <<= 1;
			}
			if (size < 0)
			{
				size = 16;
			}
			buckets = new Bucket[size];
		}

		#endregion Public Constructors

		#region Public Methods

		public int GetCount()
		{
			return count;
		}

		/// <summary>
		/// Uses linear probing from key &amp; (size - 1), which needs the size to be a power of
		/// two. The search stops at an empty slot. An empty slot's key defaults to 0, so looking up
		/// key 0 can match an empty slot and return null.
		/// </summary>
		public string Find(int key)
		{
			Bucket[] table = buckets;
			int size = table.Length;
			int slot = key & size - 1;
			string result = null;
			while (true)
			{
				if (table[slot].Key == key)
				{
					result = table[slot].Value;
					break;
				}
				if (table[slot].Value == null)
				{
					break;
				}
				slot++;
				if (slot >= size)
				{
					slot = 0;
				}
			}
			return result;
		}

		public void Store(int key, string value)
		{
			Bucket[] table = buckets;
			int size = table.Length;
			// The table grows once more than half of it is filled, so probing always finds an
			// empty slot and terminates.
			int limit = size >> 1;
			int slot = key & size - 1;
			while (true)
			{
				int existing = table[slot].Key;
				bool empty = table[slot].Value == null;
				if (existing == key || empty)
				{
					// Storing an existing key replaces its value without changing the count.
					table[slot].Value = value;
					if (empty)
					{
						table[slot].Key = key;
						count++;
						if (count > limit)
						{
							Grow();
						}
					}
					return;
				}
				slot++;
				if (slot >= size)
				{
					slot = 0;
				}
			}
		}

		#endregion Public Methods

		#region Private Methods

		private void Grow()
		{
			Bucket[] oldBuckets = buckets;
			int oldSize = oldBuckets.Length;
			int newSize = oldSize * 2;
			// If doubling the size overflows, the table stays as it is and keeps filling past
			// half.
			if (newSize <= 0)
			{
				return;
			}
			Bucket[] newBuckets = new Bucket[newSize];
			int stored = 0;
			for (int index = 0; index < oldSize; index++)
			{
				string value = oldBuckets[index].Value;
				if (value != null)
				{
					int key = oldBuckets[index].Key;
					int slot = key & newSize - 1;
					while (true)
					{
						if (newBuckets[slot].Value == null)
						{
							newBuckets[slot].Value = value;
							newBuckets[slot].Key = key;
							stored++;
							break;
						}
						slot++;
						if (slot >= newSize)
						{
							slot = 0;
						}
					}
				}
			}
			buckets = newBuckets;
			count = stored;
		}

		#endregion Private Methods
	}

	private sealed class BinaryStreamReader
	{
		#region Private Fields

		private Stream stream;

		private byte[] buffer;

		#endregion Private Fields

		#region Public Constructors

		public BinaryStreamReader(Stream s)
		{
			stream = s;
			buffer = new byte[4];
		}

		#endregion Public Constructors

		#region Public Methods

		public Stream GetStream()
		{
			return stream;
		}

		public short ReadInt16()
		{
			FillBuffer(2);
			// Values are little-endian.
			return (short)(buffer[0] | buffer[1] << 8);
		}

		public int ReadInt32()
		{
			FillBuffer(4);
			return buffer[0] | buffer[1] << 8 | buffer[2] << 16 | buffer[3] << 24;
		}

		/// <summary>
		/// Returns fewer bytes than requested if the stream ends first. The array is trimmed to the
		/// bytes actually read rather than throwing.
		/// </summary>
		public byte[] ReadBytes(int count)
		{
			if (count < 0)
			{
				throw new ArgumentOutOfRangeException();
			}
			byte[] array = new byte[count];
			int num = 0;
			do
			{
				int num2 = stream.Read(array, num, count);
				if (num2 == 0)
				{
					break;
				}
				num += num2;
				count -= num2;
			}
			while (count > 0);
			if (num != array.Length)
			{
				byte[] trimmed = new byte[num];
				Buffer.BlockCopy(array, 0, trimmed, 0, num);
				array = trimmed;
			}
			return array;
		}

		public void Release()
		{
			Stream current = stream;
			stream = null;
			if (current != null)
			{
				current.Close();
			}
			buffer = null;
		}

		#endregion Public Methods

		#region Private Methods

		private void ThrowEndOfStream()
		{
			throw new EndOfStreamException();
		}

		/// <summary>
		/// Unlike ReadBytes, a short read here throws EndOfStreamException.
		/// </summary>
		private void FillBuffer(int count)
		{
			int offset = 0;
			int read;
			if (count == 1)
			{
				read = stream.ReadByte();
				if (read == -1)
				{
					ThrowEndOfStream();
				}
				buffer[0] = (byte)read;
				return;
			}
			do
			{
				read = stream.Read(buffer, offset, count - offset);
				if (read == 0)
				{
					ThrowEndOfStream();
				}
				offset += read;
			}
			while (offset < count);
		}

		#endregion Private Methods
	}

	#endregion Nested Types

	#region Private Fields

	private static byte[] publicKeyToken;

	private static BinaryStreamReader reader;

	private static CallerFlags callerFlags;

	private static int integrityState;

	private static StringCache cache;

	private static int entropySeed;

	private static byte[] sharedKey;

	private static short keyLength;

	private static int streamKey;

	#endregion Private Fields

	#region Private Constructors

	/// <summary>
	/// Kept out of line so that the stack frame examined here belongs to whatever triggered type
	/// initialization.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	static ResourceStrings()
	{
		int seed = 1762697800;
		int offset = 2014104579 - seed;
		cache = new StringCache(seed + -1511289405 - offset);
		int skip = 1;
		StackTrace stackTrace = new StackTrace(skip, false);
		skip--;
		StackFrame frame = stackTrace.GetFrame(skip);
		int value = (-(1986549861 - seed + offset) - 2) ^ (1 - (seed ^ -1968625170 ^ offset));
		MethodBase method = frame == null ? null : frame.GetMethod();
		if (frame != null)
		{
			value ^= -(1197111435 - seed + offset) - 2;
		}
		Type declaringType = method == null ? null : method.DeclaringType;
		if (declaringType == typeof(RuntimeMethodHandle))
		{
			value ^= (1743556266 ^ seed) - offset + skip;
			callerFlags = CallerFlags.Runtime | callerFlags;
		}
		else if (declaringType == null)
		{
			callerFlags |= CallerFlags.Unknown;
			value ^= 2 - ((-2014141265 + seed) ^ offset);
		}
		else if (declaringType.Assembly != typeof(ResourceStrings).Assembly)
		{
			value ^= -1556660500 - seed - offset;
			callerFlags = CallerFlags.External | callerFlags;
		}
		else
		{
			callerFlags |= CallerFlags.Internal;
			value ^= 1 - (-2014128614 + seed + offset) - skip;
		}
		entropySeed += value;
	}

	#endregion Private Constructors

	#region Private Methods

	/// <summary>
	/// Unpacks an LZ-style stream. Each control byte supplies eight flags, taken from the least
	/// significant bit upward. A clear flag copies one literal byte. A set flag reads two bytes:
	/// the top six bits give the length minus three, and the low ten bits give the back distance.
	/// Copying byte by byte allows a match to overlap its own output. A distance reaching before
	/// the start of the output ends decoding early, leaving the rest of dst zero.
	/// </summary>
	private static void Decompress(byte[] src, int spos, byte[] dst)
	{
		int written = 0;
		int control = 0;
		int bit = 128;
		int length = dst.Length;
		while (written < length)
		{
			// Bit starts at 128, so the first shift reaches 256 and loads the first control byte.
			bit <<= 1;
			if (bit == 256)
			{
				bit = 1;
				control = src[spos++];
			}
			if ((control & bit) != 0)
			{
				int copyCount = (src[spos] >> 2) + 3;
				int distance = (src[spos] << 8 | src[spos + 1]) & 1023;
				spos += 2;
				int from = written - distance;
				if (from < 0)
				{
					return;
				}
				while (--copyCount >= 0 && written < length)
				{
					dst[written++] = dst[from++];
				}
			}
			else
			{
				dst[written++] = src[spos++];
			}
		}
	}

	#endregion Private Methods

	#region Internal Methods

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static string ResolveString(int i)
	{
		int num = 505502531;
		int mask = num ^ 973166612;
		lock (cache)
		{
			string text;
			int flags;
			byte[] sourceArray;
			while (true)
			{
				text = cache.Find(i);
				if (text != null)
				{
					return text;
				}
				int key;
				if (reader == null)
				{
					Assembly executingAssembly = Assembly.GetExecutingAssembly();
					Assembly.GetCallingAssembly();
					integrityState |= -98964882 - num + mask;
					StringBuilder stringBuilder = new StringBuilder();
					int num2 = 637847574 + num - mask;
					stringBuilder.Append((char)num2).Append((char)(num2 >> 16));
					num2 = 574717601 - num ^ mask;
					stringBuilder.Append((char)(num2 >> 16)).Append((char)num2);
					num2 = (1510307871 ^ num) - mask;
					stringBuilder.Append((char)num2).Append((char)(num2 >> 16));
					num2 = -574111384 + num + mask;
					stringBuilder.Append((char)num2).Append((char)(num2 >> 16));
					num2 = 575241880 - num ^ mask;
					stringBuilder.Append((char)(num2 >> 16)).Append((char)num2);
					num2 = 100583455 + num - mask;
					stringBuilder.Append((char)num2);
					Stream manifestResourceStream = executingAssembly.GetManifestResourceStream(stringBuilder.ToString());
					// Without the string table each number stands for itself, as text.
					if (manifestResourceStream == null)
					{
						return i.ToString();
					}
					int num3 = 1;
					StackTrace stackTrace = new StackTrace(num3, false);
					integrityState ^= 1111586132 - num ^ mask | num3;
					num3--;
					StackFrame frame = stackTrace.GetFrame(num3);
					MethodBase methodBase = frame == null ? null : frame.GetMethod();
					integrityState ^= num3 + (num + -1111580186 + mask);
					Type declaringType = methodBase == null ? null : methodBase.DeclaringType;
					if (frame == null)
					{
						integrityState ^= 1111799629 - num - mask;
					}
					bool flag = declaringType == typeof(RuntimeMethodHandle);
					integrityState ^= num ^ 973166772 ^ mask;
					if (!flag)
					{
						flag = declaringType == null;
						if (flag)
						{
							integrityState ^= 1111799597 - num - mask;
						}
					}
					if (flag == (stackTrace != null))
					{
						integrityState = 32 ^ integrityState;
					}
					integrityState ^= 100581102 + num ^ mask | num3 + 1;
					reader = new BinaryStreamReader(manifestResourceStream);
					// The header's first short selects the key mode. A nonzero value is the length
					// of one key shared by every entry. Zero means a key length follows, where -1
					// means each entry stores its own length.
					short num4 = (short)(reader.ReadInt16() ^ (short)(-((num ^ -977189326) + mask) - 3));
					if (num4 == 0)
					{
						keyLength = (short)(reader.ReadInt16() ^ (short)(1 - ((100577980 + num) ^ mask)));
					}
					else
					{
						sharedKey = reader.ReadBytes(num4);
					}
					AssemblyName assemblyName;
					try
					{
						assemblyName = executingAssembly.GetName();
					}
					catch
					{
						assemblyName = new AssemblyName(executingAssembly.FullName);
					}
					publicKeyToken = assemblyName.GetPublicKeyToken();
					if (publicKeyToken != null && publicKeyToken.Length == 0)
					{
						publicKeyToken = null;
					}
					// The per-run key starts from the value the static constructor accumulated
					// from its caller checks. That value is then cleared, so it is consumed only
					// once, on the first load.
					key = entropySeed;
					entropySeed = 0;
					long entropy = EntropySource.NextValue();
					key ^= (int)(uint)entropy;
					key ^= (num ^ 94089622) + mask;
					key ^= ((101289762 + num) ^ mask) - (1111580008 - num - mask);
					key ^= -((num + -862543834) ^ mask);
					streamKey = key;
					integrityState = integrityState & 167860062 - num + mask ^ 100582040 + num - mask;
					// Unless the static constructor saw a caller from this assembly, the state is
					// overwritten with a fixed value, which later changes what ResolveString
					// returns.
					if ((callerFlags & CallerFlags.Internal) == 0)
					{
						integrityState = (num ^ 973206610) - mask;
					}
				}
				else
				{
					key = streamKey;
				}
				// Only in this state is a fixed three-character string returned instead of any
				// real entry.
				if (integrityState == -1111536352 + num + mask)
				{
					char[] c = new char[3];
					c[0] = (char)(1111580402 - num - mask);
					c[1] = '0';
					c[2] = (char)(-1111580226 + num + mask);
					return new string(c);
				}
				// The entry's byte offset in the resource is derived from the requested index and
				// the per-run key. A wrong key puts the stream position somewhere meaningless.
				int num7 = i ^ (num ^ 1438895391) - mask ^ key;
				num7 ^= num + 906081398 + mask;
				reader.GetStream().Position = num7;
				if (sharedKey != null)
				{
					sourceArray = sharedKey;
				}
				else
				{
					short num8;
					if (keyLength == -1)
					{
						num8 = (short)(reader.ReadInt16() ^ (977195665 ^ num) - mask ^ num7);
					}
					else
					{
						num8 = keyLength;
					}
					if (num8 == 0)
					{
						sourceArray = null;
					}
					else
					{
						sourceArray = reader.ReadBytes(num8);
						for (int index = 0; index != sourceArray.Length; index++)
						{
							// Per-entry key bytes are XORed with the stream key, one byte of the
							// key at a time in little-endian order.
							sourceArray[index] ^= (byte)(streamKey >> ((index & 3) << 3));
						}
					}
				}
				// The flags word is unmasked with the entry offset and the stream key. One
				// reserved value marks a redirect entry, whose next four bytes give a new index,
				// and the loop resolves that index instead.
				flags = reader.ReadInt32() ^ num7 ^ (-(-1387013455 - num + mask) - 3) ^ key;
				if (flags != 100575250 + num - mask)
				{
					break;
				}
				byte[] array = reader.ReadBytes(4);
				i = 1185862948 - num + mask ^ key;
				// The four bytes are combined in a shuffled order, not little-endian. Keep this
				// order in step with whatever writes the resource.
				i = (array[2] | array[3] << 16 | array[0] << 8 | array[1] << 24) ^ -i;
			}
			bool flag2 = (flags & (1174317076 + num ^ mask)) != 0;
			bool flag3 = (flags & -1035903334 - num - mask) != 0;
			bool flag4 = (flags & (num ^ 436295700 ^ mask)) != 0;
			flags &= 167860203 - num + mask;
			byte[] array3 = Cipher.Decode(sourceArray, reader.ReadBytes(flags));
			// When this test holds, the decrypted bytes are XORed with the assembly's public key
			// token, cycling through its first eight bytes, each byte rotated left by three bits.
			// The loop reads the token by index, so it relies on the token being non-null whenever
			// the test holds.
			if ((publicKeyToken != null) != (integrityState != (num ^ 974770334) - mask))
			{
				for (int index2 = 0; index2 < flags; index2++)
				{
					byte b = publicKeyToken[7 & index2];
					b = (byte)(b << 3 | b >> 5);
					array3[index2] = (byte)(array3[index2] ^ b);
				}
			}
			int num12 = integrityState - 12;
			byte[] src;
			int num13;
			if (!flag3)
			{
				num13 = flags;
				src = array3;
			}
			else
			{
				// A packed entry starts with a four-byte unpacked length, stored in a shuffled
				// byte order. The packed data begins at offset 4.
				num13 = array3[2] | array3[0] << 16 | array3[3] << 8 | array3[1] << 24;
				src = new byte[num13];
				Decompress(array3, 4, src);
			}
			if (flag4 && num12 == (1113187952 - num ^ mask))
			{
				char[] array4 = new char[num13];
				for (int index3 = 0; index3 < num13; index3++)
				{
					array4[index3] = (char)src[index3];
				}
				text = new string(array4);
			}
			else
			{
				text = Encoding.Unicode.GetString(src, 0, src.Length);
			}
			num12 += (num ^ 973166741) - mask + (3 & num12) << 5;
			// The result is replaced by a formatted number whenever the integrity state differs
			// from the value the checks are expected to leave.
			if (num12 != (102187146 + num ^ mask))
			{
				int number = i + flags ^ (num ^ 974067340) - mask ^ num12 & (100576023 + num ^ mask);
				StringBuilder formatBuilder = new StringBuilder();
				int formatChar = (973166828 ^ num) - mask;
				formatBuilder.Append((char)(byte)formatChar);
				text = number.ToString(formatBuilder.ToString());
			}
			if (!flag2)
			{
				text = string.Intern(text);
				cache.Store(i, text);
				if (cache.GetCount() == (1111580746 - num ^ mask))
				{
					reader.Release();
					reader = null;
					publicKeyToken = null;
					sharedKey = null;
				}
			}
			return text;
		}
	}

	#endregion Internal Methods
}

/// <summary>How the code that first touched ResourceStrings was reached.</summary>
[Flags]
internal enum CallerFlags
{
	Runtime = 1,
	Unknown = 2,
	External = 4,
	Internal = 8
}

/// <summary>
/// The per-assembly value mixed into the string table's key: a 64-bit FNV-1a hash of the
/// assembly's full name, so it is the same on every run.
/// </summary>
internal static class EntropySource
{
	internal static long NextValue()
	{
		ulong hash = 14695981039346656037UL;
		foreach (char c in typeof(EntropySource).Assembly.FullName)
		{
			hash = unchecked((hash ^ c) * 1099511628211UL);
		}
		return (long)hash;
	}
}
