/*
 * Computes a 16-bit CRC with polynomial 0x1021 from a 256-entry table built in the constructor,
 * bit-reversing each input byte before the table step and the final register after it, with no
 * final XOR. CompareCRC checks a frame's trailing two bytes against this CRC of its middle bytes.
 */
namespace WindowsApplication1
{
	/// <summary>
	/// Summary description for ClassCRC.
	/// </summary>
	public class ClassCRC
	{
		public enum IntialCrc
		{
			Non0 = 0xFFFF,		// initialValue = 0xFFFF
			Non1 = 0x4807		// initialValue = 0x4807
		}

		/// <summary>
		/// table[i] is byte i shifted MSB-first through eight steps from a zero register; for
		/// example, table[1] = 0x1021.
		/// </summary>
		ushort []table = new ushort[256];
		/// <summary>
		/// Start value of the register for every checksum; only the constructor sets it.
		/// </summary>
		private ushort initialValue = 0;
		private const ushort poly = 0x1021;

        public ClassCRC(ushort initailVaue)
		{
			initialValue = initailVaue;
			ushort temp, a;
			for(int i=0; i<table.Length; ++i)
			{
				temp = 0;
				a = (ushort)(i << 8);
				for(int j=0; j<8; ++j)
				{
					if(((temp ^ a) & 0x8000) != 0)
						temp = (ushort)((temp << 1) ^ poly);
					else
						temp <<= 1;
					a <<= 1;
				}
				table[i] = temp;
			}

		}

		public int CompareCRC(byte[] ByteData, int countData)
		{
			byte[] ByteCRC1, ByteCRC2, SEND_DATA;
			
			// The first byte is skipped and the last two hold the CRC, low byte first; for
			// example, countData 5 checks bytes 1-2 against bytes 3-4.
			if(countData >=3)
			{
				ByteCRC1 = new byte[2];
				ByteCRC2 = new byte[2];
				// A copy is needed because the checksum routine bit-reverses its input in place,
				// which would otherwise alter ByteData.
				SEND_DATA = new byte[countData-3];
				
				int j=0;
				for(int i=1; i<(countData-2); i++)
				{
					SEND_DATA[j] = ByteData[i];
					j++;
				}
				ComputeChecksum_byteArray(SEND_DATA, SEND_DATA.Length, ref ByteCRC1);

				j=0;
				for(int i=(countData-2); i<countData; i++)
				{
					ByteCRC2[j] = ByteData[i];
					j++;
				}
		
				if(ByteCRC1[0] == ByteCRC2[0]  &&  ByteCRC1[1] == ByteCRC2[1])
				{
					return 1;		//Normal
				}
				else
				{
					return -1;		//Err bCrc Calc
				}
			}
			else
			{
				return -1; 
			}
		}

		public void ComputeChecksum_byteArray(byte[] bytes, int countData, ref byte[] ReturnCrc)
		{
			ushort crc = initialValue;
			ushort crc_L = 0x00FF;
			ushort crc_H = 0xFF00;

			for(int i = 0; i < countData; ++i)
			{
				bytes[i] = (byte)reflect(bytes[i], 0x80);
				crc = (ushort)((crc << 8) ^ table[(crc >> 8) ^ (0xff & bytes[i])]);
			}
			crc = reflect(crc, 0x8000);

			ReturnCrc[0] = (byte)(crc & crc_L);
			ReturnCrc[1] = (byte)((crc & crc_H) >> 8);
		}

		public void ComputeChecksum_byte(byte bytes, ref byte[] ReturnCrc)
		{
			ushort crc = initialValue;
			ushort crc_L = 0x00FF;
			ushort crc_H = 0xFF00;
			byte[] b = new byte[1];
			b[0] = bytes;

			for(int i = 0; i < b.Length; ++i)
			{
				b[i] = (byte)reflect(b[i], 0x80);
				crc = (ushort)((crc << 8) ^ table[(crc >> 8) ^ (0xff & b[i])]);
			}
			crc = reflect(crc, 0x8000);

			ReturnCrc[0] = (byte)(crc & crc_L);
			ReturnCrc[1] = (byte)((crc & crc_H) >> 8);
		}

		/// <summary>
		/// Mirrors the bits of crc across the width marked by num's top bit: 8 bits for 0x80 and 16
		/// bits for 0x8000. For example, reflect(0x01, 0x80) = 0x80.
		/// </summary>
		public ushort reflect(ushort crc, ushort num)
		{
			ushort b = 0, v = 0, i = 0;
			for (ushort p = num;p > 0;p >>= 1)
			{
				v = (ushort)(crc&p);
				v <<= i;
				b >>= 1;
				b |= v;
				++i;
			}
			return b;
		}
	}
}
