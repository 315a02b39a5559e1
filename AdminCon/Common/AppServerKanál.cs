/*
 * Connects the client to the application server over .NET Remoting. Připoj registers one
 * process-wide HTTP client channel on first use, then returns a proxy for the given URL. The
 * channel's sink chain is the binary formatter followed by a custom sink that copies every
 * response into memory. The lock and flag shared by all callers make sure registration happens
 * only once, because registering a second channel with the same name throws.
 */
using System;
using System.Collections;
using System.IO;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Http;
using System.Runtime.Remoting.Messaging;

namespace ZallaDor.Ncts.Klient
{
	/// <summary>
	/// Klientská strana spojení s aplikačním serverem: HttpChannel s binárním formátováním.
	/// </summary>
	public static class AppServerKanál
	{
		static readonly object zámek = new object();
		static bool kanálZaregistrován;

		/// <summary>
		/// Vstupní objekt aplikačního serveru na adrese url (např. http://127.0.0.1:3578/AppServer.rem).
		/// Kanál se zaregistruje jen při prvním volání.
		/// </summary>
		public static IAppServerConnectionProvider Připoj(string url)
		{
			// The lock makes checking and setting kanálZaregistrován one atomic step when several
			// threads connect at the same time.
			lock (zámek)
			{
				if (!kanálZaregistrován)
				{
					BinaryClientFormatterSinkProvider formátovač = new BinaryClientFormatterSinkProvider();
					// Placed after the formatter, the buffering sink sits between the formatter
					// and the HTTP transport, so it handles the raw response bytes before they are
					// deserialized.
					formátovač.Next = new UzavřeníOdpovědiSinkProvider();
					Hashtable vlastnosti = new Hashtable();
					vlastnosti["name"] = "AppServerKlient";
					ChannelServices.RegisterChannel(new HttpClientChannel(vlastnosti, formátovač), false);
					kanálZaregistrován = true;
				}
			}
			// GetObject builds the proxy without any network call, so a bad URL only fails when a
			// member of the proxy is first invoked.
			return (IAppServerConnectionProvider)Activator.GetObject(typeof(IAppServerConnectionProvider), url);
		}

		/// <summary>
		/// Za binárním formátovačem zkopíruje každou odpověď do paměti a původní proud zavře;
		/// bez toho HttpChannel pod Mono nevrací spojení a třetí volání se zablokuje.
		/// </summary>
		class UzavřeníOdpovědiSinkProvider : IClientChannelSinkProvider
		{
			public IClientChannelSinkProvider Next { get; set; }

			public IClientChannelSink CreateSink(IChannelSender channel, string url, object remoteChannelData)
			{
				// Wraps whatever sink the next provider in the chain builds, so every call passes
				// through UzavřeníOdpovědiSink.
				return new UzavřeníOdpovědiSink(Next.CreateSink(channel, url, remoteChannelData));
			}
		}

		class UzavřeníOdpovědiSink : IClientChannelSink
		{
			readonly IClientChannelSink další;

			public UzavřeníOdpovědiSink(IClientChannelSink další)
			{
				this.další = další;
			}

			public IClientChannelSink NextChannelSink
			{
				get { return další; }
			}

			public IDictionary Properties
			{
				get { return null; }
			}

			/// <summary>
			/// A null response stays null. Otherwise the whole body is read now, the original
			/// stream is disposed, and the copy is rewound so the formatter reads it from position
			/// 0.
			/// </summary>
			static Stream DoPaměti(Stream odpověď)
			{
				if (odpověď == null)
				{
					return null;
				}
				MemoryStream paměť = new MemoryStream();
				odpověď.CopyTo(paměť);
				odpověď.Dispose();
				paměť.Position = 0;
				return paměť;
			}

			public void ProcessMessage(IMessage msg, ITransportHeaders requestHeaders, Stream requestStream,
				out ITransportHeaders responseHeaders, out Stream responseStream)
			{
				Stream odpověď;
				další.ProcessMessage(msg, requestHeaders, requestStream, out responseHeaders, out odpověď);
				responseStream = DoPaměti(odpověď);
			}

			public void AsyncProcessRequest(IClientChannelSinkStack sinkStack, IMessage msg, ITransportHeaders headers, Stream stream)
			{
				// Pushing this sink means the response comes back through AsyncProcessResponse
				// here, where it is buffered before being handed on up the stack.
				sinkStack.Push(this, null);
				další.AsyncProcessRequest(sinkStack, msg, headers, stream);
			}

			public void AsyncProcessResponse(IClientResponseChannelSinkStack sinkStack, object state, ITransportHeaders headers, Stream stream)
			{
				sinkStack.AsyncProcessResponse(headers, DoPaměti(stream));
			}

			public Stream GetRequestStream(IMessage msg, ITransportHeaders headers)
			{
				return další.GetRequestStream(msg, headers);
			}
		}
	}
}
