/*
 * Carries one web request's state through its asynchronous callbacks: the request, its response
 * and response stream, a 1024-byte read buffer and the accumulated response text.
 */
using System.IO;
using System.Net;
using System.Text;

namespace CommonUILib.Classes
{
	public class RequestState
	{
		// This class stores the State of the request.
		const int BUFFER_SIZE = 1024;
		public StringBuilder requestData;
		public byte[] BufferRead;
		public HttpWebRequest request;
		public HttpWebResponse response;
		public Stream streamResponse;
		/// <summary>
		/// Starts false and becomes true only when a read returns zero bytes, meaning the whole
		/// response body has been read.
		/// </summary>
		public bool readComplete;
		public RequestState()
		{
			BufferRead = new byte[BUFFER_SIZE];
			requestData = new StringBuilder("");
			request = null;
			streamResponse = null;
		}
	}
}
