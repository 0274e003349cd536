/*
 * Computes an HTTP Digest authentication response with a hand-written MD5 that handles each char
 * of a string as one byte value. CreateRespose prepares the padding, hashes user:realm:password
 * into a hex session key, then DigestCalcResponse hashes method:uri and finally
 * sessionkey:nonce:HA2. Each hash runs MD5_Init, one or more MD5_Update calls and MD5_Final on the
 * shared context fields, so hash runs must not interleave, and InitPadding must run before any
 * MD5_Final. MD5_Transform folds each 64-char block into the four state words using the round
 * helpers and 32-bit wraparound arithmetic.
 */
using System;
using System.Linq;

namespace SMSCenter
{
    class MD5
    {
	    /* Constants for MD5Transform routine.
	    */
	    
	    private const int S11 = 7;
	    private const int S12 = 12;
	    private const int S13 = 17;
	    private const int S14 = 22;
	    private const int S21 = 5;
	    private const int S22 = 9;
	    private const int S23 = 14;
	    private const int S24 = 20;
	    private const int S31 = 4;
	    private const int S32 = 11;
	    private const int S33 = 16;
	    private const int S34 = 23;
	    private const int S41 = 6;
	    private const int S42 = 10;
	    private const int S43 = 15;
	    private const int S44 = 21;
	    
	    /// <summary>
	    /// HASHLEN is the digest length in chars and HASHHEXLEN its hex length, 16 × 2 = 32; CvtHex
	    /// reads only the first HASHLEN chars.
	    /// </summary>
	    static int HASHLEN = 16;
	    static int HASHHEXLEN = 32;
	    
	/// <summary>
	/// Filled by InitPadding with 0x80 followed by 63 zero chars; MD5_Final feeds between 1 and 64
	/// of them so the message ends at 56 mod 64.
	/// </summary>
	string Padding;
	
	/// <summary>
	/// Shared hashing context: four running state words, a 64-bit bit count split low/high over two
	/// ints, and the partial block waiting for 64 chars. MD5_Init resets state and count but not
	/// the buffer.
	/// </summary>
	int[] MD5_CTX_State = new int[4];
	int[] MD5_CTX_Count = new int[2];
	char[] MD5_CTX_Buffer = new char[64];
	
	
	
	/* F, G, H and I are basic MD5 functions.
	*/
	private int MD5_F(int x, int y, int z) {
		{
		int MD5_F = ( x & y | ~x & z );
		return MD5_F;
		}
	}
	
	private int MD5_G(int x, int y, int z) {
		{
		int MD5_G = ( x & z | y & ~z );
	return MD5_G;
		}
	}
	
	private int MD5_H(int x, int y, int z) {
		{
		int MD5_H = ( x ^ y ^ z );
	return MD5_H;
		}
	}
	
	private int MD5_I(int x, int y, int z) {
		{
		int MD5_I = ( y ^ (x | ~z) );
		return MD5_I;
		}
	}
        
        
        /* ROTATE_LEFT rotates x left n bits.
	*/
	private int RotateLeft(int x, int n) {
		{
			bool LeftBit;
			int BitStorage;
			
			//The >> operator is the same on std ints as bit shifting to the right.
			//However, in order to do a left shift, the newly positioned space does not
			//get zeroed out until you modify x.  This first bit shifts the last n bits 
			//so we know what to pass on to the next iteration.
			
			for(int i = 0; i < n; i++)
			{
				// Each pass rotates by one bit: the sign bit moves to bit 0 and bit 30 moves into
				// the sign position, which doubling alone cannot do without overflow. E.g.
				// 0x80000001: LeftBit is true and bit 30 is clear, so BitStorage = 1; x is masked
				// to 1, doubled to 2, and ORed to 3.
				LeftBit = x < 0;
				BitStorage = x & 0x40000000;
				if(BitStorage != 0)
					BitStorage = Int32.MinValue;
				if(LeftBit)
					BitStorage++;
				
				//clear out the LeftBit from x
				x &= 0x3FFFFFFF;
				
				// Bits 30 and 31 were cleared just before, so doubling cannot overflow.
				x += x;
				
				//return the value of LeftBit to x
				x |= BitStorage;
			}
		}
		
		return x;
	}
        
        /// <summary>
        /// Adds in 64 bits, then folds the sum back into the signed 32-bit range, giving the same
        /// bits as unsigned addition mod 2^32. E.g. 0x7FFFFFFF + 1 = 2147483648, which is at least
        /// 0x80000000, so subtracting 2^32 gives int.MinValue.
        /// </summary>
        private int ModuloAdd(int x, int y)
	{
		long x1, y1, modulo;
		
		x1 = x;
		y1 = y;
		modulo = 0x80000000;
		
		x1 += y1;
		
		if(x1 >= 0x80000000)
			x1 -= (2 * modulo);
		if(x1 < -0x80000000)
			x1 += (2 * modulo);
		
		return Convert.ToInt32(x1);
	}
        
	/*
	* Rotation is separate from addition to prevent recomputation.
	*/
	private int MD5_FF(int a, int b, int c, int d, int x, int s, int ac) {
		{
	// One step: add the round function of b, c, d, the message word and the step constant, rotate
	// by s, then add b; the caller stores the result in the register it passed as a.
	a = ModuloAdd(a, MD5_F(b, c, d));
	a = ModuloAdd(a, x);
	a = ModuloAdd(a, ac);
	a = RotateLeft(a, s);
	a = ModuloAdd(a, b);
		return a;
		}
	}
	
	private int MD5_GG(int a, int b, int c, int d, int x, int s, int ac) {
		{
	a = ModuloAdd(a, MD5_G(b, c, d));
	a = ModuloAdd(a, x);
	a = ModuloAdd(a, ac);
	a = RotateLeft(a, s);
	a = ModuloAdd(a, b);
		return a;
		}
	}
	
	private int MD5_HH(int a, int b, int c, int d, int x, int s, int ac) {
		{
	a = ModuloAdd(a, MD5_H(b, c, d));
	a = ModuloAdd(a, x);
	a = ModuloAdd(a, ac);
	a = RotateLeft(a, s);
	a = ModuloAdd(a, b);
		return a;
	    }
	}
	
	private int MD5_II(int a, int b, int c, int d, int x, int s, int ac) {
		{
	a = ModuloAdd(a, MD5_I(b, c, d));
	a = ModuloAdd(a, x);
	a = ModuloAdd(a, ac);
	a = RotateLeft(a, s);
	a = ModuloAdd(a, b);
		return a;
		}
	}
	
        
        //uses C# string type instead of MD5_CTX
	// {0x80, 0, 0, 0, 0, ... }
        private void InitPadding()
	{
            // Only the first char carries a bit; 64 chars cover the longest pad, which MD5_Final
            // requests when 56 chars are already buffered.
            Padding = Convert.ToString((char)0x80) + new string((char)0, 63);
	}
        
	/* MD5 initialization. Begins an MD5 operation, writing a new context.
	*/
	private void MD5_Init()
	{
		// Count holds the message length in bits; both MD5_Update and MD5_Final derive the buffer
		// fill from it.
		MD5_CTX_Count[0] = MD5_CTX_Count[1] = 0;

		/* Load magic initialization constants.
		*/
		MD5_CTX_State[0] = 0x67452301;
		// These four words are the fixed MD5 starting state; unchecked lets values above
		// int.MaxValue keep their bit pattern.
		MD5_CTX_State[1] = unchecked((int)0xefcdab89);
		MD5_CTX_State[2] = unchecked((int)0x98badcfe);
		MD5_CTX_State[3] = 0x10325476;
	}
        
	// C# uses a string as input. Much easier to handle.
	private void MD5_Update(string Input, uint InputLen)
	{
		// InputLen chars are taken from Input, which must hold at least that many.
		uint i, index, PartLen;
		char[] str = Input.ToCharArray();
		
		// Compute number of bytes mod 64
		index = Convert.ToUInt32((MD5_CTX_Count[0] >> 3) & (0x40 - 1));
		
		// Update number of bits
		if((MD5_CTX_Count[0] += Convert.ToInt32(InputLen << 3)) < (InputLen << 3))
			MD5_CTX_Count[1]++;
		// The low word gains InputLen × 8; the test above compares it with the added count to
		// carry into the high word, and InputLen >> 29 adds the bits that the << 3 pushed past 32
		// bits.
		MD5_CTX_Count[1] += Convert.ToInt32(InputLen >> 29);
		
		// PartLen is the free space in the buffer. E.g. 20 chars already buffered give index 20
		// and PartLen 44; an input of 100 chars fills the buffer with 44 and transforms it, then i
		// = 44 fails 44 + 63 < 100, so the remaining 56 chars are buffered from index 0.
		PartLen = Convert.ToUInt32(64 - index);
		
		/* Transform as many times as possible
		*/
		if(InputLen >= PartLen)
		{
			for(int j = 0; j < PartLen; j++)
				MD5_CTX_Buffer[index + j] = str[j];
			
			MD5_Transform( MD5_CTX_Buffer );
			
			// Further full 64-char blocks are transformed straight from the input, without passing
			// through the buffer.
			for(i = PartLen; i + 0x3F < InputLen; i += 0x40)
			{
				char[] Block = new char[64];
				Array.Copy(str, (int)i, Block, 0, 64);
				MD5_Transform( Block );
			}
			
			index = 0;
		}
		else
			i = 0;
	
		/* Buffer remaining input
		*/
		for(int k = 0; k < (InputLen - i); k++)
			MD5_CTX_Buffer[index + k] = str[i + k];
	}
	
	/* MD5 finalization. Ends an MD5 message-digest operation, writing the
	the message digest and zeroizing the context.
	*/
	private string MD5_Final()
    {
	    char[] Bits;
		uint Index;
		uint PadLen;
		
		/* Save number of bits
		*/
		Bits = MD5_Encode(MD5_CTX_Count, 8);
		
		/* Pad out to 56 mod 64.
		*/
		Index = Convert.ToUInt32((MD5_CTX_Count[0] >> 3) & 0x3f);
		// Pads so the length ends at 56 mod 64, leaving room for the 8-char count. E.g. Index 10
		// gives PadLen 46; Index 60 gives 120 − 60 = 60, spilling into one more block.
		PadLen = (Index < 56) ? (56 - Index) : ((120 - Index)) ;
		MD5_Update(Padding, PadLen);
		
		/* Append length (before padding)
		*/
		string BitString = new string(Bits);
		// The count was saved before padding changed it; these 8 chars complete the final block,
		// so this Update transforms it.
		MD5_Update(BitString, 8);
		
		/* Store state in digest
		*/
		Bits = MD5_Encode(MD5_CTX_State, 16);
        // The 16 chars hold one byte value each, low byte of State[0] first; CvtHex turns them
        // into hex.
        string MD5_Output = new string(Bits);
		return MD5_Output;
	}
        
        private void MD5_Transform(char[] block)
	{
		int a, b, c, d;
		int[] x = new int[16];
		
		a = MD5_CTX_State[0];
		b = MD5_CTX_State[1];
		c = MD5_CTX_State[2];
		d = MD5_CTX_State[3];
		
		// x holds the block as 16 little-endian words; the 64 steps below cycle the updated
		// register through a, d, c, b, and each round has its own word order and four shift
		// amounts.
		x = MD5_Decode(block, 64);

		/* Round 1 */
		a = MD5_FF (a, b, c, d, x[ 0], S11, unchecked((int)0xd76aa478)); /* 1 */
		d = MD5_FF (d, a, b, c, x[ 1], S12, unchecked((int)0xe8c7b756)); /* 2 */
		c = MD5_FF (c, d, a, b, x[ 2], S13, unchecked((int)0x242070db)); /* 3 */
		b = MD5_FF (b, c, d, a, x[ 3], S14, unchecked((int)0xc1bdceee)); /* 4 */
		a = MD5_FF (a, b, c, d, x[ 4], S11, unchecked((int)0xf57c0faf)); /* 5 */
		d = MD5_FF (d, a, b, c, x[ 5], S12, unchecked((int)0x4787c62a)); /* 6 */
		c = MD5_FF (c, d, a, b, x[ 6], S13, unchecked((int)0xa8304613)); /* 7 */
		b = MD5_FF (b, c, d, a, x[ 7], S14, unchecked((int)0xfd469501)); /* 8 */
		a = MD5_FF (a, b, c, d, x[ 8], S11, unchecked((int)0x698098d8)); /* 9 */
		d = MD5_FF (d, a, b, c, x[ 9], S12, unchecked((int)0x8b44f7af)); /* 10 */
		c = MD5_FF (c, d, a, b, x[10], S13, unchecked((int)0xffff5bb1)); /* 11 */
		b = MD5_FF (b, c, d, a, x[11], S14, unchecked((int)0x895cd7be)); /* 12 */
		a = MD5_FF (a, b, c, d, x[12], S11, unchecked((int)0x6b901122)); /* 13 */
		d = MD5_FF (d, a, b, c, x[13], S12, unchecked((int)0xfd987193)); /* 14 */
		c = MD5_FF (c, d, a, b, x[14], S13, unchecked((int)0xa679438e)); /* 15 */
		b = MD5_FF (b, c, d, a, x[15], S14, unchecked((int)0x49b40821)); /* 16 */

	/* Round 2 */
		a = MD5_GG (a, b, c, d, x[ 1], S21, unchecked((int)0xf61e2562)); /* 17 */
		d = MD5_GG (d, a, b, c, x[ 6], S22, unchecked((int)0xc040b340)); /* 18 */
		c = MD5_GG (c, d, a, b, x[11], S23, unchecked((int)0x265e5a51)); /* 19 */
		b = MD5_GG (b, c, d, a, x[ 0], S24, unchecked((int)0xe9b6c7aa)); /* 20 */
		a = MD5_GG (a, b, c, d, x[ 5], S21, unchecked((int)0xd62f105d)); /* 21 */
		d = MD5_GG (d, a, b, c, x[10], S22,  unchecked((int)0x2441453)); /* 22 */
		c = MD5_GG (c, d, a, b, x[15], S23, unchecked((int)0xd8a1e681)); /* 23 */
		b = MD5_GG (b, c, d, a, x[ 4], S24, unchecked((int)0xe7d3fbc8)); /* 24 */
		a = MD5_GG (a, b, c, d, x[ 9], S21, unchecked((int)0x21e1cde6)); /* 25 */
		d = MD5_GG (d, a, b, c, x[14], S22, unchecked((int)0xc33707d6)); /* 26 */
		c = MD5_GG (c, d, a, b, x[ 3], S23, unchecked((int)0xf4d50d87)); /* 27 */
		b = MD5_GG (b, c, d, a, x[ 8], S24, unchecked((int)0x455a14ed)); /* 28 */
		a = MD5_GG (a, b, c, d, x[13], S21, unchecked((int)0xa9e3e905)); /* 29 */
		d = MD5_GG (d, a, b, c, x[ 2], S22, unchecked((int)0xfcefa3f8)); /* 30 */
		c = MD5_GG (c, d, a, b, x[ 7], S23, unchecked((int)0x676f02d9)); /* 31 */
		b = MD5_GG (b, c, d, a, x[12], S24, unchecked((int)0x8d2a4c8a)); /* 32 */

	/* Round 3 */
		a = MD5_HH (a, b, c, d, x[ 5], S31, unchecked((int)0xfffa3942)); /* 33 */
		d = MD5_HH (d, a, b, c, x[ 8], S32, unchecked((int)0x8771f681)); /* 34 */
		c = MD5_HH (c, d, a, b, x[11], S33, unchecked((int)0x6d9d6122)); /* 35 */
		b = MD5_HH (b, c, d, a, x[14], S34, unchecked((int)0xfde5380c)); /* 36 */
		a = MD5_HH (a, b, c, d, x[ 1], S31, unchecked((int)0xa4beea44)); /* 37 */
		d = MD5_HH (d, a, b, c, x[ 4], S32, unchecked((int)0x4bdecfa9)); /* 38 */
		c = MD5_HH (c, d, a, b, x[ 7], S33, unchecked((int)0xf6bb4b60)); /* 39 */
		b = MD5_HH (b, c, d, a, x[10], S34, unchecked((int)0xbebfbc70)); /* 40 */
		a = MD5_HH (a, b, c, d, x[13], S31, unchecked((int)0x289b7ec6)); /* 41 */
		d = MD5_HH (d, a, b, c, x[ 0], S32, unchecked((int)0xeaa127fa)); /* 42 */
		c = MD5_HH (c, d, a, b, x[ 3], S33, unchecked((int)0xd4ef3085)); /* 43 */
		b =  MD5_HH (b, c, d, a, x[ 6], S34, unchecked((int)0x04881d05)); /* 44 */
		a = MD5_HH (a, b, c, d, x[ 9], S31, unchecked((int)0xd9d4d039)); /* 45 */
		d = MD5_HH (d, a, b, c, x[12], S32, unchecked((int)0xe6db99e5)); /* 46 */
		c = MD5_HH (c, d, a, b, x[15], S33, unchecked((int)0x1fa27cf8)); /* 47 */
		b = MD5_HH (b, c, d, a, x[ 2], S34, unchecked((int)0xc4ac5665)); /* 48 */

		/* Round 4 */
		a = MD5_II (a, b, c, d, x[ 0], S41,  unchecked((int)0xf4292244)); /* 49 */
		d = MD5_II (d, a, b, c, x[ 7], S42, unchecked((int)0x432aff97)); /* 50 */
		c = MD5_II (c, d, a, b, x[14], S43, unchecked((int)0xab9423a7)); /* 51 */
		b = MD5_II (b, c, d, a, x[ 5], S44, unchecked((int)0xfc93a039)); /* 52 */
		a = MD5_II (a, b, c, d, x[12], S41, unchecked((int)0x655b59c3)); /* 53 */
		d = MD5_II (d, a, b, c, x[ 3], S42, unchecked((int)0x8f0ccc92)); /* 54 */
		c = MD5_II (c, d, a, b, x[10], S43, unchecked((int)0xffeff47d)); /* 55 */
		b = MD5_II (b, c, d, a, x[ 1], S44, unchecked((int)0x85845dd1)); /* 56 */
		a = MD5_II (a, b, c, d, x[ 8], S41, unchecked((int)0x6fa87e4f)); /* 57 */
		d = MD5_II (d, a, b, c, x[15], S42, unchecked((int)0xfe2ce6e0)); /* 58 */
		c = MD5_II (c, d, a, b, x[ 6], S43, unchecked((int)0xa3014314)); /* 59 */
		b = MD5_II (b, c, d, a, x[13], S44, unchecked((int)0x4e0811a1)); /* 60 */
		a = MD5_II (a, b, c, d, x[ 4], S41, unchecked((int)0xf7537e82)); /* 61 */
		d = MD5_II (d, a, b, c, x[11], S42, unchecked((int)0xbd3af235)); /* 62 */
		c = MD5_II (c, d, a, b, x[ 2], S43, unchecked((int)0x2ad7d2bb)); /* 63 */
		b = MD5_II (b, c, d, a, x[ 9], S44, unchecked((int)0xeb86d391)); /* 64 */
		
		//"overflow" on mod 2^32
		MD5_CTX_State[0] += a;
		// The state additions rely on int wraparound to stay mod 2^32; the updated state carries
		// into the next block.
		MD5_CTX_State[1] += b;
		MD5_CTX_State[2] += c;
		MD5_CTX_State[3] += d;
	}

	private char[] MD5_Encode(int[] Input, int Len)
	{
		char[] Hold = new char[Len];
		int j = 0;
		for(int i = 0; i < Len; i += 4)
		{
			Hold[i] = Convert.ToChar(Input[j] & 0xff);
			Hold[i + 1] = Convert.ToChar((Input[j] & 0xff00) / 0x100);
			Hold[i + 2] = Convert.ToChar((Input[j] & 0xff0000) / 0x10000);
			// The top byte goes through long because 0xff000000 does not fit an int. E.g.
			// 0x12345678 yields chars 0x78, 0x56, 0x34, 0x12.
			Hold[i + 3] = (char)(((long)(Input[j] & 0xff000000) / 0x1000000) & 0xff);
			j++;
		}
		return Hold;
	}
	
	private int[] MD5_Decode(char[] Input, int Len)
	{
		int[] Hold = new int[16];
		int j = 0;
		for(int i = 0; i < Len; i+= 4)
		{
			// Reverses MD5_Encode: four chars in order become one word, with the first char as the
			// lowest byte.
			Hold[j] = ((Convert.ToInt32(Input[i])) | ((Convert.ToInt32(Input[i + 1])) << 8) | ((Convert.ToInt32(Input[i + 2])) << 16) | ((Convert.ToInt32(Input[i + 3])) << 24));
			j++;
		}
		return Hold;
	}
	
	private string CvtHex(string Bin)
	{
        int i, j;
        string Tmp = "";
        byte[] Hold = new byte[Bin.Length];
        
        for(i = 0; i < Bin.Length; i++)
            Hold[i] = (byte)Bin[i];
        
        for(j = 0; j < HASHLEN; j++)
        {
            // Each of the 16 byte values becomes two lowercase hex digits, zero-padded, for a
            // 32-char result; e.g. 10 becomes "0a".
            Tmp += Convert.ToString(Convert.ToInt32(Hold[j]), 16).PadLeft(2, Convert.ToChar("0"));
        }
        Tmp = Tmp.ToLower();
		return Tmp;
	}
	
	private string DigestCalcHA1(string pszAlg, string pszUsername, string pszRealm, string pszPassword, 
									string pszNonce, string pszCNonce, string SessionKey)
	{
		MD5_Init(); 
		// HA1 covers user, realm and password joined by colons; the hex result replaces the
		// SessionKey that was passed in.
		MD5_Update(pszUsername, (uint)pszUsername.Length); 
		MD5_Update(":", 1); 
		MD5_Update(pszRealm, (uint)pszRealm.Length); 
		MD5_Update(":", 1); 
		MD5_Update(pszPassword, (uint)pszPassword.Length);
		string MD5Tmp = MD5_Final(); 
		SessionKey = CvtHex(MD5Tmp);
		return SessionKey;
	}

    private string DigestCalcResponse(string HA1, string pszNonce, string pszNonceCount, string pszCNonce, 
										string pszQop, string pszMethod, string pszDigestUri, string HEntity)
    {
        MD5_Init(); 
        string HA2Out;
        
        // MD5_Init leaves the partial buffer as it was, so it is zeroed here before the next hash.
        for(int i = 0; i < 64; i++)
            MD5_CTX_Buffer[i] = (char)0;

		MD5_Update(pszMethod, (uint)pszMethod.Length); 
		MD5_Update(":", 1);
		MD5_Update(pszDigestUri, (uint)pszDigestUri.Length); 
        string HA2 = MD5_Final();
		string Tmp = CvtHex(HA2); 
            
		MD5_Init();
		// HA1 and the hex HA2 are both fed with the fixed length 32, so each must hold at least 32
		// chars; the response is hex MD5 of HA1:nonce:HA2.
		MD5_Update(HA1, (uint)HASHHEXLEN); 
		MD5_Update(":", 1); 
		MD5_Update(pszNonce, (uint)pszNonce.Length); 
		MD5_Update(":", 1);
		MD5_Update(Tmp, (uint)HASHHEXLEN);
		HA2Out = MD5_Final(); 
		string Output = CvtHex(HA2Out);
		return Output;
    }
    
    public string CreateRespose(string Nonce, string CNonce, string Uri, string Realm, string User, string Pass, string Method, string Qop)
    {
        // Must precede the first MD5_Final. Each hash starts with MD5_Init, so the object can be
        // reused for calls made one after another.
        InitPadding(); 
        string SessionKey = "";
        SessionKey = DigestCalcHA1("MD5", User, Realm, Pass, Nonce, CNonce, SessionKey);

        string HttpResponse = DigestCalcResponse(SessionKey, Nonce, "00000001", CNonce, Qop, Method, Uri, "");
        return HttpResponse;
    }

	
    }
}
