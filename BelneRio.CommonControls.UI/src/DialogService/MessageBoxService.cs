/*
 * Static entry points for message dialogs that pass every call on to one shared
 * IMessageDialogService. The static constructor installs a default MessageDialogService and runs
 * Preloader.Load before the first call goes through. SetMessageDialogService replaces that service
 * for all later calls. Show and ShowErrorMessage replace a blank title with the component display
 * name, while ShowYesNo passes its title unchanged and always offers Yes and No.
 */
using System.Windows;
using System.Windows.Media;
using BelneRio.Utilities.AppDomainUtils;
using BelneRio.Wpf.Preload;

// ReSharper disable MemberHidesStaticFromOuterClass

namespace BelneRio.CommonControls.UI.DialogService;

public class MessageBoxService
{
  private static IMessageDialogService _instance;

  static MessageBoxService()
  {
    _instance = new MessageDialogService();
    Preloader.Load();
  }

  /// <summary>
  /// The field is static, so the new service takes effect for every caller, including calls already
  /// written against the defaults.
  /// </summary>
  public static void SetMessageDialogService( IMessageDialogService messageDialogService )
  {
    _instance = messageDialogService;
  }

  public static MessageDialogResult ShowYesNo(
    string text,
    string title,
    MessageDialogResult defaultResult = MessageDialogResult.No,
    MessageDialogIcon iconType = MessageDialogIcon.Question,
    ImageSource icon = null )
  {
    // The service takes the title before the text, the reverse of this method's own parameter
    // order.
    return _instance.ShowMessage( title, text, defaultResult, iconType, icon,
      MessageDialogResult.Yes,
      MessageDialogResult.No );
  }


  public static MessageDialogResult Show(
    string text,
    string title = null,
    MessageDialogResult defaultResult = MessageDialogResult.OK,
    MessageDialogIcon iconType = MessageDialogIcon.Information,
    ImageSource icon = null,
    params MessageDialogResult[] buttons )
  {
    // A null, empty or whitespace-only title all take this fallback.
    if( string.IsNullOrWhiteSpace( title ) )
      title = ConfigAppDomain.GetComponentDisplayName();

    return _instance.ShowMessage( title, text, defaultResult, iconType, icon, buttons );
  }


  public static MessageDialogResult ShowErrorMessage(
    string text,
    string title = null,
    MessageDialogResult defaultResult = MessageDialogResult.OK,
    MessageDialogIcon iconType = MessageDialogIcon.Error,
    ImageSource icon = null,
    params MessageDialogResult[] buttons )
  {
    if( string.IsNullOrWhiteSpace( title ) )
      title = ConfigAppDomain.GetComponentDisplayName();

    return _instance.ShowMessage( title, text, defaultResult, iconType, icon, buttons );
  }
}
