/*
 * Shows the tokens issued to computers and lets the user invalidate the selected ones.
 * UpdateTokens reconciles the bindable Tokens list with the token server by ComputerId under a
 * lock: it drops computers that no longer have a token and adds view models for new ones.
 * TokenViewModel pairs a computer with its token's valid time for display.
 */
using System;
using System.Collections.Generic;
using FenlaVio.Context;
using BranoMex.Entities.Db.System;
using DevExpress.Mvvm;
using System.ComponentModel;
using System.Linq;

namespace FenlaVio.Screens.Settings.ViewModel
{
    public class TokensViewModel : ViewModelBase
    {
        public BindingList<TokenViewModel> Tokens { get; private set; }

        private readonly IGuiContext _context;
        private readonly ITokenServerProxy _tokenServerManager;

        public bool TokenCanBeDeleted
        {
            get { return GetProperty(() => TokenCanBeDeleted); }
            set { SetProperty(() => TokenCanBeDeleted, value); }
        }

        private readonly Object _lockObject = new Object();
        /// <summary>
        /// A plain list, not bound; it only feeds TokenCanBeDeleted and DeleteSelectedLicenses.
        /// </summary>
        private readonly List<TokenViewModel> _selectedTokensViewModels = new List<TokenViewModel>();

        public TokensViewModel(IGuiContext context, ITokenServerProxy licenseManager)
        {
            _context = context;
            _tokenServerManager = licenseManager;

            Tokens = new BindingList<TokenViewModel>();
        }

        public void SelectLicenses(List<TokenViewModel> selectedTokens)
        {
            _selectedTokensViewModels.Clear();
            foreach (var token in selectedTokens)
            {
                _selectedTokensViewModels.Add(token);
            }
            UpdateCanCommands();
        }

        /// <summary>
        /// Invalidates the token of each selected computer, then clears the selection and reloads
        /// the list.
        /// </summary>
        public void DeleteSelectedLicenses()
        {
            foreach (var tokenViewModel in _selectedTokensViewModels)
            {
                _tokenServerManager.InvalidateToken(tokenViewModel.Computer);
            }
            _selectedTokensViewModels.Clear();
            UpdateTokens();
            UpdateCanCommands();
        }

        /// <summary>
        /// Clearing first gives every token a new view model; this is the only way a changed
        /// ValidTime shows, because UpdateTokens skips computers it already shows.
        /// </summary>
        public void Reload()
        {
            lock (_lockObject)
            {
                Tokens.Clear();
            }
            UpdateTokens();
        }

        /// <summary>
        /// Removes entries whose computer has no token in the fetched list, then adds a view model
        /// for each new token whose computer the server can resolve. A null computer is skipped
        /// without logging, and exceptions are logged per token so the rest continue.
        /// </summary>
        public void UpdateTokens()
        {
            try
            {
                lock (_lockObject)
                {
                    List<PackageToken> tokens = _tokenServerManager.GetTokens();

                    List<TokenViewModel> tokenToRemove = Tokens.Select(tokenViewModel => new { tokenViewModel, existTokenViewModel = tokens.FirstOrDefault(entry => entry.ComputerId == tokenViewModel.Computer.ComputerId) }).Where(a => a.existTokenViewModel == null).Select(a => a.tokenViewModel).ToList();
                    foreach (TokenViewModel tokenViewModel in tokenToRemove)
                    {
                        Tokens.Remove(tokenViewModel);
                    }

                    foreach (PackageToken token in tokens)
                    {
                        try
                        {
                            // Existing entries are left untouched, so their ValidTo is not
                            // refreshed here.
                            var existLicense = Tokens.FirstOrDefault(entry => entry.Computer.ComputerId == token.ComputerId);
                            if (existLicense != null)
                            {
                                continue;
                            }

                            var computer = _tokenServerManager.GetComputer(token);
                            if (computer != null)
                                Tokens.Add(new TokenViewModel(computer, token.ValidTime));
                        }
                        catch (Exception ex)
                        {
                            _context.Tools.LogDebug(ex);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                _context.Tools.LogDebug(e);
            }
        }

        private void UpdateCanCommands()
        {
            TokenCanBeDeleted = _selectedTokensViewModels.Any();
        }
    }

    /// <summary>
    /// A read-only pairing of a computer with its token's valid time; Name and Domain read through
    /// to the computer, so Computer must not be null.
    /// </summary>
    public class TokenViewModel
    {
        public TokenViewModel(Computer computer, DateTime validTo)
        {
            Computer = computer;
            ValidTo = validTo;
        }

        public Computer Computer { get; private set; }
        public String Name
        {
            get { return Computer.HostName; }
        }

        public String Domain
        {
            get { return Computer.Domain; }
        }

        public DateTime ValidTo { get; private set; }
    }
}
