/*
 * Converts raw bytes, or DataContract-serialized lists, to and from raw Deflate-compressed byte
 * arrays, entirely in memory. Compress and CompressList write through a DeflateStream into a
 * MemoryStream and copy out its contents. Decompress and DecompressList wrap the input in a
 * MemoryStream and inflate it through ReadAllBytesFromStream, and DecompressList then deserializes
 * the inflated bytes into a list.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.IO;
using System.IO.Compression;

namespace GALBERIX.DrugBenefit.Entities.Directories.Framework.Compress
{
    public class CompressHelper
    {
        /// <summary>
        /// Reads until Read returns 0. Each chunk is copied into its own exact-size array because
        /// the shared buffer is overwritten by the next read, and the chunks are then joined. For
        /// example, if Read fills the buffer each time, 1200 bytes arrive as 512, 512 and 176,
        /// giving totalBytes 1200.
        /// </summary>
        private static byte[] ReadAllBytesFromStream(Stream stream)
        {
            const int BLOCK_SIZE = 512;
            byte[] buffer = new byte[BLOCK_SIZE];
            List<byte[]> decompressBuffers = new List<byte[]>();
            int totalBytes = 0;
            while (true)
            {
                int bytesRead = stream.Read(buffer, 0, BLOCK_SIZE);
                if (bytesRead == 0)
                {
					break;
				}
				byte[] data = new byte[bytesRead];
				Array.Copy(buffer, 0, data, 0, bytesRead);
                decompressBuffers.Add(data);
                totalBytes += bytesRead;
            }
            // An empty stream gives a zero-length array.
            byte[] result = new byte[totalBytes];

            int offset = 0;
            for (int i = 0; i < decompressBuffers.Count; i++)
            {
                decompressBuffers[i].CopyTo(result, offset);
                offset += decompressBuffers[i].Length;
            }
            return result;
        }
        
        public static List<TType> DecompressList<TType>(byte[] buffer, Type[] knownTypes)
        {
            MemoryStream decompressStream = new MemoryStream();
            decompressStream.Write(buffer, 0, buffer.Length);
            decompressStream.Position = 0;
            // With leaveOpen set to true, closing the DeflateStream does not close the
            // MemoryStream, so both are closed explicitly in turn.
            DeflateStream decompressionStream = new DeflateStream(decompressStream, CompressionMode.Decompress, true);
            byte[] data = ReadAllBytesFromStream(decompressionStream);
            decompressionStream.Close();
            decompressStream.Close();

            // The known types let the serializer read elements whose runtime type is not exactly
            // TType.
            DataContractSerializer ser = new DataContractSerializer(typeof(List<TType>), knownTypes);
            MemoryStream deserializationStream = new MemoryStream();
            deserializationStream.Write(data, 0, data.Length);
            deserializationStream.Position = 0;
            List<TType> list = (List<TType>)ser.ReadObject(deserializationStream);
            deserializationStream.Close();
            return list;
        }

        public static byte[] Decompress(byte[] data)
        {
            MemoryStream decompressStream = new MemoryStream();
            decompressStream.Write(data, 0, data.Length);
            decompressStream.Position = 0;
            DeflateStream decompressionStream = new DeflateStream(decompressStream, CompressionMode.Decompress, true);
            byte[] decompressedData = ReadAllBytesFromStream(decompressionStream);
            decompressionStream.Close();
            decompressStream.Close();
            return decompressedData;
        }

        public static byte[] CompressList<TType>(List<TType> list, Type[] knownTypes)
        {
            MemoryStream stream = new MemoryStream();
            DeflateStream compressionStream = new DeflateStream(stream, CompressionMode.Compress, true);
            DataContractSerializer ser = new DataContractSerializer(typeof(List<TType>), knownTypes);
            ser.WriteObject(compressionStream, list);
            // Closing the DeflateStream flushes the final compressed block into the MemoryStream,
            // so stream.Length is only complete after this call. leaveOpen keeps the MemoryStream
            // readable afterwards.
            compressionStream.Close();
            byte[] result = new byte[stream.Length];
            stream.Position = 0;
            stream.Read(result, 0, (int)stream.Length);
            stream.Close();
            return result;
        }

        public static byte[] Compress(byte[] data)
        {
            MemoryStream stream = new MemoryStream();
            DeflateStream compressionStream = new DeflateStream(stream, CompressionMode.Compress, true);
            compressionStream.Write(data, 0, data.Length);
            compressionStream.Close();
            byte[] result = new byte[stream.Length];
            stream.Position = 0;
            stream.Read(result, 0, (int)stream.Length);
            stream.Close();
            return result;
        }
    }
}
