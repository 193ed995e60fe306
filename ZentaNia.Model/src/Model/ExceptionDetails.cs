/*
 * Converts any exception into a FailMessage: an OperationFailedException yields its own Details,
 * and others get all their messages plus a resource text chosen by whether they are a
 * VerifyException.
 */
using System;

using CoreX = ZentaNia.Core;
using OurEl = ZentaNia.Elements;
using static ZentaNia.Core.ExceptionsExt;

namespace ZentaNia.Model
{
	public static class ExceptionDetails
	{
		public static OurEl.FailMessage ErrorDetails(this Exception x)
		{
			if(x is OurEl.OperationFailedException)
				return ((OurEl.OperationFailedException)x).Details;
			else if(x is CoreX.VerifyException)
				return new OurEl.FailMessage(
					x.AllMessages(),
					RStrings.GetString(StringResource.ContactAuthors));
			else
				return new OurEl.FailMessage(
					x.AllMessages(),
					RStrings.GetString(StringResource.RetryAndContactAuthors));
		}
	}
}
