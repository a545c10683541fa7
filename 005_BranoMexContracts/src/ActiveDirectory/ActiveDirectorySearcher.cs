using System;
using System.Collections.Generic;
using System.DirectoryServices;
using System.DirectoryServices.ActiveDirectory;
using System.Net.NetworkInformation;
using BranoMex.Contracts.ActiveDirectory;

namespace BranoMex.Contracts.ActiveDirectory
{
    /// <summary>
    /// Static helpers that query the domain the current machine belongs to.
    /// </summary>
    public static class ActiveDirectorySearcher
    {
        /// <summary>
        /// Returns the current domain name. A empty string will be returned if it is not possible to read it for example after a unjoin.
        /// </summary>
        /// <param name="tools">The tools.</param>
        /// <returns>The domain.</returns>
        public static string GetCurrentDomainName( IApplicationTools tools )
        {
            string domain = string.Empty;
            try
            {
                // Throws when the machine is not in a domain or the domain cannot be reached; the
                // exception is swallowed so the fallback below can run.
                using( var domainItem = Domain.GetCurrentDomain() )
                {
                    domain = domainItem.Name;
                }
            }
            catch( Exception )
            {

            }

            // Fallback if the domain is not found.
            if (string.IsNullOrEmpty(domain))
            {
                // Falls back to the DNS domain name of the host network settings, which may itself
                // be empty, so callers must accept an empty result.
                domain = IPGlobalProperties.GetIPGlobalProperties().DomainName;
            }

            tools.LogDebug( $"ActiveDirectorySearcher->GetCurrentDomainName:domain = {domain}" );
            return domain;
        }

        /// <summary>
        /// Selects the specified active directory object class.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="activeDirectoryObjectClass">The active directory object class.</param>
        /// <param name="condition">The condition.</param>
        /// <param name="selector">The selector.</param>
        /// <param name="propertiesToLoad"></param>
        /// <returns></returns>
        public static IEnumerable<T> Select<T>( ActiveDirectoryObjectClass activeDirectoryObjectClass,
            Func<DirectoryEntry, ActiveDirectoryObjectClass, bool> condition, Func<DirectoryEntry, T> selector, List<string> propertiesToLoad=null )
        {
            List<T> list = new List<T>();
            // Unlike GetCurrentDomainName, this method does not catch a failure to reach the
            // domain; the exception reaches the caller.
            using( var domain = Domain.GetCurrentDomain() )
            {
                using( var rootDirectoryEntry = domain.GetDirectoryEntry() )
                {
                    // The filter uses the enum name as the objectClass value, so enum names must
                    // match directory class names.
                    using( var searcher = new DirectorySearcher( $"(objectClass={activeDirectoryObjectClass})" ) )
                    {
                        searcher.SearchRoot = rootDirectoryEntry;
                        searcher.SearchScope = SearchScope.Subtree;
                        // With no properties given, the search loads its default set of
                        // attributes.
                        if (propertiesToLoad != null)
                        {
                            searcher.PropertiesToLoad.AddRange( propertiesToLoad.ToArray() );
                        }
                        using( var searchResults = searcher.FindAll() )
                        {
                            foreach( SearchResult result in searchResults )
                            {
                                // Each entry is disposed after the condition and selector run, so
                                // the selector must copy any values it needs rather than return
                                // the entry itself.
                                using( var entry = result.GetDirectoryEntry() )
                                {
                                    if( condition( entry, activeDirectoryObjectClass ) )
                                    {
                                        list.Add( selector( entry ) );
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Results are collected into a list, so the whole search runs before the caller
            // enumerates anything.
            return list;
        }
    }
}
