/*
 * Base class of the client services: it supplies version-string helpers, a log service and a
 * localization reader that are each fetched on first use, and argument guards. Each guard throws
 * ArgumentNullException or ArgumentOutOfRangeException with the parameter name in the message.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

using PrilaVia.Windows;

using TellaLin.ClientInterfaces;
using TellaLin.ClientInterfaces.Core;

namespace TellaLin.Business.Client
{
	public class ClientServiceBase : ITellaLinService
	{
		protected const string PRODUCT= "Tp";
		protected const string SQL_DIRECTORY= @"\SqlScripts\";
		
		private ITechLogService logService;
		private ReadLocalization reader= null;
		
		protected static double ParseVersion(string fullVersion)
		{
			return double.Parse(TruncVersion(fullVersion),
				System.Globalization.NumberFormatInfo.InvariantInfo);
		}
		
		protected static string TruncVersion(string fullVersion)
		{
			// A version with no dot has no temp[1] and throws IndexOutOfRangeException; parts
			// after the second are dropped.
			string[] temp= fullVersion.Split(new char[]{'.'});
			return temp[0] + "." + temp[1];
		}
		
		
		protected string StartUpPath
		{
			get {
				// CodeBase is a file URI; its local path gives the assembly's directory, which
				// passes through Uri once more to get a plain local path.
				Uri uri = new Uri(Path.GetDirectoryName(new Uri(GetType().Assembly.CodeBase).LocalPath));
				return uri.LocalPath;
			}
		}
		
		protected ITechLogService LogService
		{
			get
			{
				if (logService == null)
				{
				    // Fetched once from ClientFactory and then reused by this instance.
				    logService = ClientFactory.TechLogService;
				}
				return logService;
			}
		}
		
		protected ReadLocalization Reader
		{
			get
			{
				if (reader == null)
					reader= PrilaVia.Windows.Localization.Singleton.GetReader(GetType().Assembly.GetName().Name);
				return reader;
			}
		}
		
		
		
		protected static void IsEmptyGuid(Guid guidMustBeEmpty, string parameter)
		{
			Guid emptyGuid= Guid.Empty;
			if (!emptyGuid.Equals(guidMustBeEmpty))
				throw new ArgumentOutOfRangeException(parameter, parameter + " is not empty.");
		}
		
		protected static void IsNotEmptyGuid(Guid guidMustBeFilled, string parameter)
		{
			Guid emptyGuid= Guid.Empty;
			if (emptyGuid.Equals(guidMustBeFilled))
				throw new ArgumentOutOfRangeException(parameter, parameter + " must be filled.");
		}
		
		protected static void IsNotEmptyCollection(IList collection, string parameter)
		{
			// The null check comes first, so a null list gives ArgumentNullException rather than a
			// NullReferenceException on Count.
			IsNotNull(collection, parameter);
			if (collection.Count == 0)
				throw new ArgumentOutOfRangeException(parameter, parameter + ".Count == 0");
		}
			
		protected static void IsEmptyCollection(IList collection, string parameter)
		{
			IsNotNull(collection, parameter);
			if (collection.Count != 0)
				throw new ArgumentOutOfRangeException(parameter, parameter + ".Count != 0");
		}
		
		protected static void IsNotNull(object toTest, string parameter)
		{
			if (toTest == null)
				throw new ArgumentNullException(parameter, parameter + " = null");
		}
		
		protected static void IsNotEmpty(string toTest, string parameter)
		{
			if (toTest == null)
				throw new ArgumentNullException(parameter, parameter + " = null");
			if (toTest.Length == 0)
				throw new ArgumentOutOfRangeException(parameter, parameter + " = ''");
		}
		
		protected static void Equals(object one, object two, string parameter)
		{
			// Both values are checked for null before one.Equals(two) is called on the first.
			ClientServiceBase.IsNotNull(one, parameter + " one");
			ClientServiceBase.IsNotNull(two, parameter + " two");
			if (!one.Equals(two))
			    throw new ArgumentOutOfRangeException(parameter, one + " != " + two);
		}
	}
}
