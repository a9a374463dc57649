/*
 * Defines the fixed-size CPCA integer types: unsigned and signed 8-, 16- and 32-bit values. Each
 * keeps its value in a private field, writes it with Encode, and reads it back with Decode, which
 * overwrites the field in place. Decode returns the fixed ByteLength so callers can move on to the
 * next field. Multi-byte values are written in network (big-endian) byte order and converted back
 * to host order when read, so the encoded bytes do not depend on the machine's byte order.
 */
using System;
using System.Text;
using System.Net;

namespace Selnevel.PelneNex.Protocol.Cpca.Data {
    /// <summary>
    /// 符合なし8ビット整数。
    /// </summary>
    public class CpcaUnsignedByte: CpcaPrimitive {
        /// <summary>
        /// Byte values written by the IsTrue setter; the getter treats only CPCA_TRUE as true, so a
        /// stored 0x02 reads as false.
        /// </summary>
        const byte CPCA_TRUE = 0x01;
        const byte CPCA_FALSE = 0x00;

        private byte m_unsignedByte;

        /// <summary>
        /// 0を初期値にしたインスタンスを初期化します。
        /// </summary>
        public CpcaUnsignedByte()
            : this(0) {
        }

        /// <summary>
        /// 指定された値を初期値にしたインスタンスを初期化します。
        /// </summary>
        /// <param name="i_init">初期値</param>
        public CpcaUnsignedByte(byte i_init) {
            this.m_unsignedByte = i_init;
        }
        
        /// <summary>
        /// データのバイナリ列への符号化を行います。
        /// </summary>
        /// <returns>符号化されたバイナリ列</returns>
        public override byte[] Encode() {
            return new byte[] { this.m_unsignedByte };
        }

        /// <summary>
        /// 指定された配列における位置から、復号を行います。
        /// </summary>
        /// <param name="i_buffer">復号を行うバイナリ列</param>
        /// <param name="i_start">復号を開始する位置</param>
        /// <returns>復号したバイナリ列の長さ</returns>
        public override int Decode(byte[] i_buffer, int i_start) {
            this.ValidateDecodeParameters(i_buffer, i_start);
            this.m_unsignedByte = i_buffer[i_start];
            return this.ByteLength;
        }

        /// <summary>
        /// 符号化されたバイナリ列のバイナリ数を返します。
        /// </summary>
        public override int ByteLength {
            // Fixed at 1 and returned by Decode as the number of bytes consumed.
            get { return 1; }
        }

        /// <summary>
        /// 数値を取得または設定します。
        /// </summary>
        public byte Value {
            get { return this.m_unsignedByte; }
            set { this.m_unsignedByte = value; }
        }

        /// <summary>
        /// 論理型の値を取得または設定します。
        /// </summary>
        public bool IsTrue {
            get { return CPCA_TRUE == this.m_unsignedByte; }
            // Writing true always stores 0x01 and false 0x00.
            set { this.m_unsignedByte = value ? CPCA_TRUE : CPCA_FALSE; }
        }
    }

    /// <summary>
    /// 符合あり8ビット整数。
    /// </summary>
    public class CpcaByte: CpcaPrimitive {
        private sbyte m_signedByte;

        /// <summary>
        /// 0を初期値にしたインスタンスを初期化します。
        /// </summary>
        public CpcaByte()
            : this(0) {
        }

        /// <summary>
        /// 指定された値を初期値にしたインスタンスを初期化します。
        /// </summary>
        /// <param name="i_init">初期値</param>
        public CpcaByte(sbyte i_init) {
            this.m_signedByte = i_init;
        }

        /// <summary>
        /// データのバイナリ列への符号化を行います。
        /// </summary>
        /// <returns>符号化されたバイナリ列</returns>
        public override byte[] Encode() {
            // The cast keeps the two's-complement bits, so -1 is written as 0xFF.
            return new byte[] { (byte)this.m_signedByte };
        }

        /// <summary>
        /// 指定された配列における位置から、<see cref="Decode"/>を行います。
        /// </summary>
        /// <param name="i_buffer">復号を行うバイナリ列</param>
        /// <param name="i_start">復号を開始する位置</param>
        /// <returns>復号したバイナリ列の長さ</returns>
        public override int Decode(byte[] i_buffer, int i_start) {
            this.ValidateDecodeParameters(i_buffer, i_start);
            // The reverse cast turns 0xFF back into -1 and 0x80 into -128.
            this.m_signedByte = (sbyte)i_buffer[ i_start ];
            return this.ByteLength;
        }

        /// <summary>
        /// 符号化されたバイナリ列のバイナリ数を返します。
        /// </summary>
        public override int ByteLength {
            get { return 1; }
        }

        /// <summary>
        /// データを取得または設定します。
        /// </summary>
        public sbyte Value {
            get { return this.m_signedByte; }
            set { this.m_signedByte = value; }
        }
    }

    /// <summary>
    /// 符合なし16ビット整数。
    /// </summary>
    public class CpcaUnsignedShort: CpcaPrimitive {
        private ushort m_unsignedShort;

        /// <summary>
        /// 0を初期値にしたインスタンスを初期化します。
        /// </summary>
        public CpcaUnsignedShort()
            : this(0) {
        }

        /// <summary>
        /// 指定された値を初期値にしたインスタンスを初期化します。
        /// </summary>
        /// <param name="i_init">初期値</param>
        public CpcaUnsignedShort(ushort i_init) {
            this.m_unsignedShort = i_init;
        }

        /// <summary>
        /// データのバイナリ列への符号化を行います。
        /// </summary>
        /// <returns>符号化されたバイナリ列</returns>
        public override byte[] Encode() {
            // IPAddress.HostToNetworkOrder has only signed overloads, so the value passes through
            // short and back. On any host the bytes come out most significant first: 0x1234
            // encodes as 0x12 0x34.
            return BitConverter.GetBytes((ushort)IPAddress.HostToNetworkOrder((short)m_unsignedShort));
        }

        /// <summary>
        /// 指定された配列における位置から、複合を行います。
        /// </summary>
        /// <param name="i_buffer">復号を行うバイナリ列</param>
        /// <param name="i_start">復号を開始する位置</param>
        /// <returns>復号したバイナリ列の長さ</returns>
        public override int Decode(byte[] i_buffer, int i_start) {
            this.ValidateDecodeParameters(i_buffer, i_start);
            // Ensures two bytes are available from i_start before BitConverter reads them.
            ValidateDataSize(i_buffer, i_start);

            // BitConverter reads in host order, and NetworkToHostOrder then swaps the bytes on
            // little-endian machines, undoing the order Encode produced; 0x12 0x34 decodes to
            // 0x1234.
            ushort d = BitConverter.ToUInt16(i_buffer, i_start);
            this.m_unsignedShort = (ushort)IPAddress.NetworkToHostOrder((short)d);
            return this.ByteLength;
        }

        /// <summary>
        /// 符号化されたバイナリ列のバイナリ数を返します。
        /// </summary>
        public override int ByteLength {
            // Always 2, the size ValidateDataSize adds to i_start for its bounds check.
            get { return 2; }
        }

        /// <summary>
        /// データを取得または設定します。
        /// </summary>
        public ushort Value {
            get { return this.m_unsignedShort; }
            set { this.m_unsignedShort = value; }
        }
    }

    /// <summary>
    /// 符合あり16ビット整数。
    /// </summary>
    public class CpcaShort: CpcaPrimitive {
        private short m_signedShort;

        /// <summary>
        /// 0を初期値にしたインスタンスを初期化します。
        /// </summary>
        public CpcaShort()
            : this(0) {
        }

        /// <summary>
        /// 指定された値を初期値にしたインスタンスを初期化します。
        /// </summary>
        /// <param name="i_init">初期値</param>
        public CpcaShort(short i_init) {
            this.m_signedShort = i_init;
        }

        /// <summary>
        /// データのバイナリ列への符号化を行います。
        /// </summary>
        /// <returns>符号化されたバイナリ列</returns>
        public override byte[] Encode() {
            // Big-endian like the unsigned version, so -2 encodes as 0xFF 0xFE.
            return BitConverter.GetBytes(IPAddress.HostToNetworkOrder(this.m_signedShort));
        }

        /// <summary>
        /// 指定された配列における位置から、複合を行います。
        /// </summary>
        /// <param name="i_buffer">復号を行うバイナリ列</param>
        /// <param name="i_start">復号を開始する位置</param>
        /// <returns>復号したバイナリ列の長さ</returns>
        public override int Decode(byte[] i_buffer, int i_start) {
            this.ValidateDecodeParameters(i_buffer, i_start);
            ValidateDataSize(i_buffer, i_start);

            // Read as short directly, so the signed NetworkToHostOrder overload needs no casts.
            short d = BitConverter.ToInt16(i_buffer, i_start);
            // Converts the host-order read back from network order; 0xFF 0xFE gives -2.
            this.m_signedShort = IPAddress.NetworkToHostOrder(d);
            return this.ByteLength;
        }

        /// <summary>
        /// 符号化されたバイナリ列のバイナリ数を返します。
        /// </summary>
        public override int ByteLength {
            get { return 2; }
        }

        /// <summary>
        /// データを取得または設定します。
        /// </summary>
        public short Value {
            get { return this.m_signedShort; }
            set { this.m_signedShort = value; }
        }
    }

    /// <summary>
    /// 符合なし32ビット整数。
    /// </summary>
    public class CpcaUnsignedLong: CpcaPrimitive {
        private uint m_unsignedLong;

        /// <summary>
        /// 0を初期値にしたインスタンスを初期化します。
        /// </summary>
        public CpcaUnsignedLong()
            : this(0) {
        }

        /// <summary>
        /// 指定された値を初期値にしたインスタンスを初期化します。
        /// </summary>
        /// <param name="i_init">初期値</param>
        public CpcaUnsignedLong(uint i_init) {
            this.m_unsignedLong = i_init;
        }

        /// <summary>
        /// データのバイナリ列への符号化を行います。
        /// </summary>
        /// <returns>符号化されたバイナリ列</returns>
        public override byte[] Encode() {
            // Four bytes, most significant first, through the int overload of HostToNetworkOrder;
            // 1 encodes as 0x00 0x00 0x00 0x01.
            return BitConverter.GetBytes((uint)IPAddress.HostToNetworkOrder((int)m_unsignedLong));
        }

        /// <summary>
        /// 指定された配列における位置から、複合を行います。
        /// </summary>
        /// <param name="i_buffer">復号を行うバイナリ列</param>
        /// <param name="i_start">復号を開始する位置</param>
        /// <returns>復号したバイナリ列の長さ</returns>
        public override int Decode(byte[] i_buffer, int i_start) {
            this.ValidateDecodeParameters(i_buffer, i_start);
            // Requires four bytes from i_start; with a 6-byte buffer the largest valid start is 2.
            ValidateDataSize(i_buffer, i_start);

            // Read as uint, then cast to int for the 32-bit NetworkToHostOrder overload and back.
            uint d = BitConverter.ToUInt32(i_buffer, i_start);
            // Turns the host-order read into the value Encode wrote; 0x00 0x00 0x01 0x00 gives
            // 256.
            this.m_unsignedLong = (uint)IPAddress.NetworkToHostOrder((int)d);
            return this.ByteLength;
        }

        /// <summary>
        /// 符号化されたバイナリ列のバイナリ数を返します。
        /// </summary>
        public override int ByteLength {
            get { return 4; }
        }

        /// <summary>
        /// データを取得または設定します。
        /// </summary>
        public uint Value {
            get { return this.m_unsignedLong; }
            set { this.m_unsignedLong = value; }
        }
    }

    /// <summary>
    /// 符合あり32ビット整数。
    /// </summary>
    public class CpcaLong: CpcaPrimitive {
        private int m_signedLong;

        /// <summary>
        /// 0を初期値にしたインスタンスを初期化します。
        /// </summary>
        public CpcaLong()
            : this(0) {
        }

        /// <summary>
        /// 指定された値を初期値にしたインスタンスを初期化します。
        /// </summary>
        /// <param name="i_init">初期値</param>
        public CpcaLong(int i_init) {
            this.m_signedLong = i_init;
        }

        /// <summary>
        /// データのバイナリ列への符号化を行います。
        /// </summary>
        /// <returns>符号化されたバイナリ列</returns>
        public override byte[] Encode() {
            // Same four-byte big-endian layout as the unsigned version; -1 encodes as four 0xFF
            // bytes.
            return BitConverter.GetBytes(IPAddress.HostToNetworkOrder(this.m_signedLong));
        }

        /// <summary>
        /// 指定された配列における位置から、複合を行います。
        /// </summary>
        /// <param name="i_buffer">復号を行うバイナリ列</param>
        /// <param name="i_start">復号を開始する位置</param>
        /// <returns>復号したバイナリ列の長さ</returns>
        public override int Decode(byte[] i_buffer, int i_start) {
            this.ValidateDecodeParameters(i_buffer, i_start);
            ValidateDataSize(i_buffer, i_start);

            int d = BitConverter.ToInt32(i_buffer, i_start);
            // Four 0xFF bytes decode back to -1.
            this.m_signedLong = IPAddress.NetworkToHostOrder(d);
            return this.ByteLength;
        }

        /// <summary>
        /// 符号化されたバイナリ列のバイナリ数を返します。
        /// </summary>
        public override int ByteLength {
            get { return 4; }
        }

        /// <summary>
        /// データを取得または設定します。
        /// </summary>
        public int Value {
            get { return this.m_signedLong; }
            set { this.m_signedLong = value; }
        }
    }
}
