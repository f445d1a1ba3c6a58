// Stand-in for WSE 3.0's policy model: Policy (an ordered list of assertions), PolicyAssertion
// (makes the filters of the four directions), SecurityPolicyAssertion, FilterCreationContext and
// X509TokenProvider (a certificate found in a certificate store).
using System;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using Microsoft.Web.Services3.Security.Tokens;

namespace Microsoft.Web.Services3.Design
{
	public class Policy
	{
		private readonly List<PolicyAssertion> assertions;

		public Policy(PolicyAssertion[] assertions)
		{
			this.assertions = new List<PolicyAssertion>(assertions);
		}

		public IList<PolicyAssertion> Assertions
		{
			get { return assertions; }
		}
	}

	public class FilterCreationContext
	{
	}

	public abstract class PolicyAssertion
	{
		public abstract SoapFilter CreateClientOutputFilter(FilterCreationContext context);
		public abstract SoapFilter CreateClientInputFilter(FilterCreationContext context);
		public abstract SoapFilter CreateServiceInputFilter(FilterCreationContext context);
		public abstract SoapFilter CreateServiceOutputFilter(FilterCreationContext context);
	}

	public abstract class SecurityPolicyAssertion : PolicyAssertion
	{
	}

	public class X509TokenProvider
	{
		private readonly StoreLocation location;
		private readonly StoreName name;
		private readonly string findValue;
		private readonly X509FindType findType;

		public X509TokenProvider(StoreLocation location, StoreName name, string findValue, X509FindType findType)
		{
			this.location = location;
			this.name = name;
			this.findValue = findValue;
			this.findType = findType;
		}

		/// <summary>For a provider that holds its token otherwise than in a store.</summary>
		protected X509TokenProvider()
		{
		}

		/// <summary>The first certificate of the store that matches (a private key comes with it where the store has one).</summary>
		public virtual X509SecurityToken GetToken()
		{
			X509Store store = new X509Store(name, location);
			store.Open(OpenFlags.ReadOnly);
			try
			{
				X509Certificate2Collection found = store.Certificates.Find(findType, findValue, false);
				if (found.Count == 0)
				{
					throw new System.Security.SecurityException("No certificate " + findValue + " in the store " + location + "\\" + name + ".");
				}
				return new X509SecurityToken(found[0]);
			}
			finally
			{
				store.Close();
			}
		}
	}
}
