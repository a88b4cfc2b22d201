/*
 * Bytes are appended through a BinaryWriter into a memory stream, and GetAllBytes copies out
 * everything written so far.
 */
using System.IO;

class ByteArray
 {
     MemoryStream stream;
     BinaryWriter writer;


     public ByteArray()
     {
         stream = new MemoryStream();
         writer = new BinaryWriter(stream);
        
     }

	
     public void writeByte(byte value)
     {
         writer.Write(value);
     }
	public byte[]  GetAllBytes()
     {
         var bytes = new byte[stream.Length];

         // The writer leaves the position at the end, so the stream is rewound before reading. The
         // read moves it back to the end, so later writes still append.
         stream.Position = 0;
         stream.Read(bytes, 0, bytes.Length);
         return bytes;
     }

}
