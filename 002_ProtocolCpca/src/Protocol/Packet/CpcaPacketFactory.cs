/*
 * Builds packet objects from a map of operation IDs to CpcaPacket subclasses.
 * CreatePacketFactoryDictionary pairs two parallel lists into that map. The byte-array overloads
 * decode only the header to get the operation ID and block number. They then call the ID overload,
 * which creates an instance of the mapped type. The returned packet takes the block number and
 * nothing else from the buffer.
 */
using System;
using System.Collections.Generic;
using System.IO;


namespace Selnevel.PelneNex.Protocol.Cpca.Packet
{
    /// <summary>
    /// オペレーションパケットを作る機能を提供します。
    /// </summary>
    public static class CpcaPacketFactory
    {
        static ushort[] m_operationIds = new ushort[0];
        static Type[] m_operationTypes = new Type[0];

        /// <summary>
        /// パケットファクトリの作成
        /// </summary>
        /// <param name="i_ids">オペレーションID</param>
        /// <param name="i_types">CpcaPacketのサブクラスType</param>
        /// <returns>パケットファクトリ</returns>
        public static IDictionary<ushort, Type> CreatePacketFactoryDictionary(IList<ushort> i_ids, IList<Type> i_types)
        {
            // The lists are paired by index, so both must be present and the same length. For
            // example, ids {1, 2} with types {A} throws ArgumentException.
            if (null == i_ids || null == i_types)
            {
                throw new ArgumentNullException();
            }

            if (i_ids.Count != i_types.Count)
            {
                throw new ArgumentException();
            }

            var dictionary = new Dictionary<ushort, Type>();
            for (var index = 0; index < i_ids.Count; ++index)
            {
                // Dictionary.Add throws ArgumentException when an ID repeats, so each operation ID
                // can map to only one type.
                dictionary.Add(i_ids[index], i_types[index]);
            }
            return dictionary;
        }

        /// <summary>
        /// オペレーションパケットを生成します。
        /// </summary>
        /// <param name="i_dictionary">オペレーションのプロダクトがあるDictionary。<see cref="CreatePacketFactoryDictionary"/> で作られる。</param>
        /// <param name="i_data">生成して良いパケット全体のバイト配列</param> 
        /// <param name="i_start">i_dataで生成して良いパケットの最初の位置(index)</param> 
        /// <param name="i_size">i_dataで生成して良いパケットのバイトサイズ</param> 
        /// <returns>新規生成したオペレーションパケット</returns>
        /// <exception cref="ArgumentNullException">i_data が null の場合</exception>
        /// <exception cref="ArgumentOutOfRangeException">i_data.Length &lt; i_start + i_sizeの場合。</exception>
        /// <exception cref="InvalidDataException">i_sizeが20未満、
        /// バイト配列の先頭値と定義の値が違う時</exception>
        public static CpcaPacket CreateCpcaPacket(IDictionary<ushort, Type> i_dictionary, byte[] i_data, int i_start, int i_size)
        {
            if (null == i_data)
            {
                throw new ArgumentNullException();
            }

            // Requires the requested range to end inside i_data. For i_start 10 and i_size 20, the
            // array must hold at least 30 bytes.
            if (i_data.Length < i_start + i_size)
            {
                throw new ArgumentOutOfRangeException();
            }

            // The header alone needs 20 bytes, so anything shorter is rejected before decoding.
            if (20 > i_size)
            {
                throw new InvalidDataException();
            }

            var header = new CpcaHeader();
            // Decodes from i_start; a wrong signature throws InvalidDataException here.
            header.Decode(i_data, i_start);

            var packet = CreateCpcaPacket(i_dictionary, header.OperationId);
            packet.BlockNumber = header.BlockNumber;
            return packet;
        }

        /// <summary>
        /// オペレーションパケットを生成します。
        /// </summary>
        /// <param name="i_dictionary"><see cref="CreatePacketFactoryDictionary"/>
        /// で作られたパケットファクトリDictionary</param>
        /// <param name="i_data">生成して良いパケット全体のバイト配列</param> 
        /// <param name="i_size">生成して良いパケットのバイトサイズ</param> 
        /// <returns>新規生成したオペレーションパケット</returns>
        /// <exception cref="ArgumentNullException">i_data が null の場合</exception>
        /// <exception cref="ArgumentOutOfRangeException">i_data.Length &lt; i_sizeの場合。</exception>
        /// <exception cref="InvalidDataException">i_sizeが20未満、
        /// バイト配列の先頭値と定義の値が違う時</exception>
        public static CpcaPacket CreateCpcaPacket(IDictionary<ushort, Type> i_dictionary, byte[] i_data, int i_size)
        {
            return CreateCpcaPacket(i_dictionary, i_data, 0, i_size);
        }
        
        /// <summary>
        /// オペレーションパケットを生成します。
        /// </summary>
        /// <param name="i_dictionary"><see cref="CreatePacketFactoryDictionary"/>
        /// で作られたパケットファクトリDictionary</param>
        /// <param name="i_operationId">オペレーションID</param>
        /// <returns>新規生成したオペレーションパケット</returns>        
        public static CpcaPacket CreateCpcaPacket(IDictionary<ushort, Type> i_dictionary, ushort i_operationId)
        {
            // An ID missing from the map throws ArgumentOutOfRangeException.
            if (!i_dictionary.ContainsKey(i_operationId))
            {
                throw new ArgumentOutOfRangeException();
            }
            // Activator.CreateInstance needs a public parameterless constructor on the mapped
            // type. The cast throws InvalidCastException if that type is not a CpcaPacket.
            return (CpcaPacket)Activator.CreateInstance(i_dictionary[i_operationId]);
        }
    }
}
