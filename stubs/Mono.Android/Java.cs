// Stand-in of Mono.Android's Java.Lang, Java.IO and Java.Net bindings: threads, Java's UTF framing and TCP sockets on .NET.
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace Java.Lang
{
	public interface ICharSequence { }

	public interface IRunnable { void Run (); }

	/// <summary>The root of the bindings; strings and booleans convert to it as Xamarin's do.</summary>
	public class Object
	{
		object value;

		public static implicit operator Object (string value) => value == null ? null : new Object { value = value };
		public static implicit operator Object (bool value) => new Object { value = value };
		public static explicit operator bool (Object o) => (bool)o.value;

		public override string ToString () => value?.ToString () ?? base.ToString ();
	}

	public class Exception : System.Exception
	{
		public Exception (string message, System.Exception inner = null) : base (message, inner) { }
	}

	public class Thread : Object, IRunnable
	{
		readonly IRunnable runnable;

		public Thread () { }
		public Thread (IRunnable runnable) { this.runnable = runnable; }

		public virtual void Run () => runnable?.Run ();

		/// <summary>
		/// A Java thread is not a daemon by default, so it keeps the process alive. This one is a
		/// background thread, so the process can end while it is still running.
		/// </summary>
		public void Start () => new System.Threading.Thread (Run) { IsBackground = true }.Start ();
	}
}

namespace Java.IO
{
	public class IOException : Java.Lang.Exception
	{
		public IOException (string message, System.Exception inner = null) : base (message, inner) { }
	}

	public class EOFException : IOException
	{
		public EOFException () : base ("End of stream") { }
	}

	public class UTFDataFormatException : IOException
	{
		public UTFDataFormatException (string message) : base (message) { }
	}

	/// <summary>Reads what Java's DataOutputStream.writeUTF writes: a big-endian length, then modified UTF-8.</summary>
	public class DataInputStream
	{
		readonly Stream stream;

		public DataInputStream (Stream stream) { this.stream = stream; }

		byte[] ReadFully (int count)
		{
			var buffer = new byte[count];
			for (int read = 0, n; read < count; read += n) {
				try {
					n = stream.Read (buffer, read, count - read);
				} catch (System.Exception e) when (e is System.IO.IOException || e is SocketException || e is System.ObjectDisposedException) {
					throw new IOException (e.Message, e);
				}
				if (n == 0)
					throw new EOFException ();
			}
			return buffer;
		}

		public string ReadUTF ()
		{
			var length = ReadFully (2);
			var bytes = ReadFully (length[0] << 8 | length[1]);
			var text = new StringBuilder ();
			for (int i = 0; i < bytes.Length;) {
				// Continuation bytes are not checked for the binary 10 prefix here, so some input
				// that Java's readUTF rejects as malformed is decoded instead.
				int b = bytes[i++];
				if (b < 0x80)
					text.Append ((char)b);
				else if ((b & 0xE0) == 0xC0 && i < bytes.Length)
					text.Append ((char)((b & 0x1F) << 6 | bytes[i++] & 0x3F));
				else if ((b & 0xF0) == 0xE0 && i + 1 < bytes.Length) {
					text.Append ((char)((b & 0x0F) << 12 | (bytes[i] & 0x3F) << 6 | bytes[i + 1] & 0x3F));
					i += 2;
				} else
					throw new UTFDataFormatException ("malformed input around byte " + (i - 1));
			}
			return text.ToString ();
		}

		public void Close () => stream.Close ();
	}

	public class DataOutputStream
	{
		readonly Stream stream;

		public DataOutputStream (Stream stream) { this.stream = stream; }

		public void WriteUTF (string text)
		{
			var bytes = new MemoryStream ();
			foreach (char c in text) {
				if (c >= 1 && c < 0x80)
					bytes.WriteByte ((byte)c);
				else if (c < 0x800) {
					bytes.WriteByte ((byte)(0xC0 | c >> 6));
					bytes.WriteByte ((byte)(0x80 | c & 0x3F));
				} else {
					bytes.WriteByte ((byte)(0xE0 | c >> 12));
					bytes.WriteByte ((byte)(0x80 | c >> 6 & 0x3F));
					bytes.WriteByte ((byte)(0x80 | c & 0x3F));
				}
			}
			if (bytes.Length > 65535)
				throw new UTFDataFormatException ("encoded string too long: " + bytes.Length + " bytes");
			try {
				stream.Write (new[] { (byte)(bytes.Length >> 8), (byte)bytes.Length });
				bytes.WriteTo (stream);
				stream.Flush ();
			} catch (System.Exception e) when (e is System.IO.IOException || e is SocketException || e is System.ObjectDisposedException) {
				throw new IOException (e.Message, e);
			}
		}

		public void Close () => stream.Close ();
	}
}

namespace Java.Net
{
	public class SocketException : Java.IO.IOException
	{
		public SocketException (string message, System.Exception inner = null) : base (message, inner) { }
	}

	public class BindException : SocketException
	{
		public BindException (string message, System.Exception inner) : base (message, inner) { }
	}

	public class ServerSocket
	{
		readonly TcpListener listener;

		public ServerSocket (int port)
		{
			listener = new TcpListener (IPAddress.Any, port);
			try {
				listener.Start ();
			} catch (System.Net.Sockets.SocketException e) {
				throw e.SocketErrorCode == SocketError.AddressAlreadyInUse
					? new BindException ("Address already in use", e)
					: new SocketException (e.Message, e);
			}
		}

		public Socket Accept ()
		{
			try {
				return new Socket (listener.AcceptTcpClient ());
			} catch (System.Exception e) when (e is System.Net.Sockets.SocketException || e is System.ObjectDisposedException || e is System.InvalidOperationException) {
				throw new SocketException ("Socket closed", e);
			}
		}

		public void Close () => listener.Stop ();
	}

	public class Socket
	{
		readonly TcpClient client;

		internal Socket (TcpClient client) { this.client = client; }

		public Stream InputStream => client.GetStream ();
		public Stream OutputStream => client.GetStream ();

		public void Close () => client.Close ();
	}
}
