/*
 * Holds the server's client sessions and the enterprise user operations that rely on them:
 * connecting, checking, changing and resetting the password, and reading or saving user
 * configuration. Connect wraps an EnterpriseUserManager from CreateUserManager in a Session and
 * stores it in a ClientSessionContainer. Later calls reach that session through
 * GetCurrentClientSession. Changes are written to the session's manager and then persisted through
 * the configuration provider.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net.Mail;
using System.Security.Cryptography;
using System.Threading;

using BranoMex.Common;
using BranoMex.Common.Extensions;
using BranoMex.Contracts;
using BranoMex.Contracts.Server;
using BranoMex.Contracts.Server.Localization;
using BranoMex.Contracts.Server.Mails.Builders;
using BranoMex.Contracts.Server.Services;
using BranoMex.Dal.Service;
using BranoMex.Entities;
using BranoMex.Entities.Communication;
using BranoMex.Entities.Db.Config;
using BranoMex.Entities.Errors;

using Timer = System.Timers.Timer;


#endregion Using Directives
namespace BranoMex.Server.Sessions
{
  #region Namespace Using Directives



#endregion

  /// <summary>
  /// The three dependencies are the services that the static properties below resolve.
  /// </summary>
  [ServiceId(ServiceId.ClientConnectionPool)]
  [Dependency(ServiceId.ConfigurationProvider)]
  [Dependency(ServiceId.DalManager)]
  [Dependency(ServiceId.MailSender)]
  internal sealed class ClientConnectionPool : ServerService
  {
    private const int MIN_PASSWORD_LENGTH = 6 ;

    private readonly ClientSessionContainer _clientSessionContainer ;
    /// <summary>
    /// Only Connect takes this lock, so the lifetime update and AddSession happen together.
    /// </summary>
    private readonly object                 _clientSessionsSyncRoot = new object () ;
    
    #region Construt + Init + Destr

    public ClientConnectionPool ( ServerTools tools )
      : base ( tools )
    {
      _clientSessionContainer = new ClientSessionContainer () ;
    }

    /// <summary>
    /// Sessions are cleared after base.OnStop, and the lifetime is then reset from configuration.
    /// The value is read as whole minutes, so "30" gives 30 minutes, and a non-numeric value makes
    /// int.Parse throw.
    /// </summary>
    protected override void OnStop ()
    {
      base.OnStop () ;

      _clientSessionContainer.Clear () ;

      var config      = ConfigurationProvider.GetApplicationConfiguration () ;
      var sesLifeTime = config [ApplicationConfigEntry.System.SessionLifeTime] ;

      _clientSessionContainer.SessionLifeTime = TimeSpan.FromMinutes ( int.Parse ( sesLifeTime.Value ) ) ;
    }

    #endregion

    #region Properties

    /// <summary>
    /// This and the two properties below resolve their service from ServiceDispatcher on every
    /// read.
    /// </summary>
    private static IServerConfigurationProvider ConfigurationProvider
    {
      get { return ServiceDispatcher.GetService<ConfigurationProvider> () ; }
    }

    private static BranoMex.Contracts.Dal.IDalService DalService
    {
      get { return ServiceDispatcher.GetService<DalManager> ().DalService ; }
    }

    private static IMailService MailService
    {
      get { return ServiceDispatcher.GetService<MailSender> () ; }
    }
    #endregion

    public EnterpriseUserManager CreateUserManager ( IdentificationInfo identificationInfo )
    {
      return EnterpriseUserManager.Create ( identificationInfo , DalService , Tools , true ) ;
    }

    public Guid Connect ( EnterpriseUserManager userManager , CultureInfo cultureInfo )
    {
      var session = new Session ( Tools , cultureInfo , userManager ) ;

      lock ( _clientSessionsSyncRoot )
      {
        // Because the lifetime is reread here, a changed SessionLifeTime setting takes effect at
        // the next connection.
        var sesLifeTime = ConfigurationProvider.GetApplicationConfiguration () [ApplicationConfigEntry.System.SessionLifeTime] ;
        _clientSessionContainer.SessionLifeTime = TimeSpan.FromMinutes ( int.Parse ( sesLifeTime.Value ) ) ;
        _clientSessionContainer.AddSession ( session ) ;
      }

      // Culture is set on the shared Tools after the lock, so the most recent Connect decides it.
      Tools.Culture = cultureInfo ;
      return session.ClientId ;
    }

    public bool IsAnyClientConnected ()
    {
      return _clientSessionContainer.IsAnySession () ;
    }

    /// <summary>
    /// The checks run in order: missing value, length below MIN_PASSWORD_LENGTH, no current
    /// session, then a hash equal to the stored one. Only the hash is written and saved.
    /// </summary>
    public void SetNewPassword ( Password newPassword )
    {
      if ( newPassword == null )
      {
        throw Tools.BuildServerError ( Services.BlankNewPassword ) ;
      }
      if ( newPassword.Length < MIN_PASSWORD_LENGTH )
      {
        throw Tools.BuildException < Password.PasswordLengthError > ( str => new Password.PasswordLengthError () ) ;
      }

      var session = GetCurrentClientSession () ;

      if ( session == null )
      {
        throw Tools.BuildServerError ( Services.UnauthorizedAccess ) ;
      }

      if ( newPassword.Hash == session.EnterpriseUserManager.Password.Value )
      {
        throw Tools.BuildServerError ( Services.TheSamePasswordAreNotAllowed ) ;
      }

      var enterpriseUserManager = session.EnterpriseUserManager ;
      enterpriseUserManager.GetConfigurationEntry ( EnterpriseUserConfigEntry.System.Password ).Value = newPassword.Hash ;
      ConfigurationProvider.SaveUserConfiguration ( enterpriseUserManager.EnterpriseUser ) ;

      Tools.LogInfo ( Services.AdministratorPasswordChanged ) ;
    }

    /// <summary>
    /// Unwraps the ClientSession held by the container. SetNewPassword and ValidatePassword check
    /// the result for null.
    /// </summary>
    public Session GetCurrentClientSession ()
    {
      return _clientSessionContainer.GetSession ().Session ;
    }

    public void ValidatePassword ()
    {
      var session = GetCurrentClientSession () ;

      if ( session == null )
      {
        throw Tools.BuildServerError ( Services.UnauthorizedAccess ) ;
      }

      // Zero turns expiry off. Any other number is cast to PasswordExpiredTimeoutType.
      var passwordExpireTimeout = Convert.ToInt32 ( session.EnterpriseUserManager.GetConfigurationEntry ( EnterpriseUserConfigEntry.System.PasswordExpireTimeout ).Value ) ;
      if ( passwordExpireTimeout == 0 )
      {
        return ;
      }

      if ( session.EnterpriseUserManager.Password.IsEpxired ( ( PasswordExpiredTimeoutType ) passwordExpireTimeout ) )
      {
        throw Tools.BuildException < PasswordExpiredError > ( _ => new PasswordExpiredError ( _ ) , Services.PasswordExpired ) ;
      }
    }

    #region Reset password

    public void ResetPassword ( Login login )
    {
      Tools.Execute ( (Action) ( () => ExecuteResetPassword ( login ) ) ) ;
    }

    private void ExecuteResetPassword ( Login login )
    {
      // identification
      var dalManager = ServiceDispatcher.GetService<DalManager> () ;
      var identInfo = new IdentificationInfo
                      {
                        Login    = login ,
                        Password = null ,
                      } ;

      // The user is looked up by login alone, with a null password and false as the last argument.
      var enterpriseUserManager = EnterpriseUserManager.Create ( identInfo , dalManager.DalService , Tools , false ) ;
      var configurationEntry = enterpriseUserManager.GetConfigurationEntry ( EnterpriseUserConfigEntry.System.EMail ) ;
      if ( configurationEntry.Value.IsNullOrEmpty () )
      {
        throw Tools.BuildServerError ( Services.AdministratorEMailNotSet ) ;
      }

      // Set new password
      var randomBytes = new byte [ 4 ] ;
      using ( var random = new RNGCryptoServiceProvider () )
      {
        random.GetBytes ( randomBytes ) ;
      }
      var newPassword = BitConverter.ToString ( randomBytes ).Replace ( "-" , string.Empty ).ToLowerInvariant () ;
      // The mail is sent before the new hash is saved, so if sending throws, the stored password
      // is left unchanged.
      MailService.Send ( new List < MailAddress > { new MailAddress ( configurationEntry.Value ) } ,
                        Tools.GetString ( Localization.ClientConnectionPool.PasswordReset ) ,
                        () => MessageBuilder.BuildMessageBody ( ConfigurationProvider, () => BuildHtmlResetMessageBody ( newPassword ), () => null),
                        ConfigurationProvider.GetApplicationConfiguration () ) ;

      // save new password
      var password = enterpriseUserManager.GetConfigurationEntry ( EnterpriseUserConfigEntry.System.Password ) ;
      var newpass1 = new Password ( newPassword ) ;
      password.Value = newpass1.Hash ;
      ConfigurationProvider.SaveUserConfiguration ( enterpriseUserManager.EnterpriseUser ) ;
      
      // log
      Tools.LogInfo ( Services.UsersPasswordHasBeenReset , identInfo.Login , configurationEntry.Value ) ;
    }

    private static System.IO.Stream BuildHtmlResetMessageBody ( string password )
    {
      var stream = new System.IO.MemoryStream () ;
      var writer = new System.IO.StreamWriter ( stream ) ;

      writer.WriteLine ( "Your temporary password:{0}" , password ) ;
      writer.WriteLine ( "Please change temporary password on first login!" ) ;

      // Flush moves the buffered text into the stream, and Seek rewinds it for the reader.
      // Disposing the writer would close the returned stream.
      writer.Flush () ;
      stream.Seek ( 0 , System.IO.SeekOrigin.Begin ) ;
      return stream ;
    }

    #endregion

    #region Configuration

    public void SaveEnterpriseUserConfiguration ( Configuration < EnterpriseUserConfigEntry > configuration )
    {
      var enterpriseUserManager = GetCurrentClientSession ().EnterpriseUserManager ;

      // The Password entry is removed before merging, so the stored password is not replaced
      // through this path.
      configuration.RemoveEntry ( EnterpriseUserConfigEntry.System.Password ) ;
      enterpriseUserManager.MergeConfiguration ( configuration ) ;

      ConfigurationProvider.SaveUserConfiguration ( enterpriseUserManager.EnterpriseUser ) ;
    }

    public Configuration < EnterpriseUserConfigEntry > GetEnterpriseUserConfigurationCopy ()
    {
      return GetCurrentClientSession ().EnterpriseUserManager.GetConfigurationCopy () ;
    }

    #endregion 
  }
}
