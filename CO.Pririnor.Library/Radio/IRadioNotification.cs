/*
 * Read-only description of a radio notification as a set of Java getters: a RemoteViews layout, a
 * channel string, a title and several int resource ids. Each property maps to the Java get method
 * of the same name and is reached through IRadioNotificationInvoker;
 * IRadioManager.SetRadioNotification accepts an object of this type.
 */
using System;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Java.Interop;
using Java.Lang;
namespace CO.Pririnor.Library.Radio
{
    [Register("co/pririnor/library/radio/RadioNotification", "", "CO.Pririnor.Library.Radio.IRadioNotificationInvoker")]
    public interface IRadioNotification : IJavaObject, IDisposable
    {
        /// <summary>
        /// Signature ()I: returns a Java int, seen here as a C# int; every ResId and ViewResId
        /// property has this form.
        /// </summary>
        int CancelViewResId
        {
            [Register("getCancelViewResId", "()I", "GetGetCancelViewResIdHandler:CO.Pririnor.Library.Radio.IRadioNotificationInvoker, RadioPlayerService.Binding")] get;
        }

        int ImageResId
        {
            [Register("getImageResId", "()I", "GetGetImageResIdHandler:CO.Pririnor.Library.Radio.IRadioNotificationInvoker, RadioPlayerService.Binding")] get;
        }

        int ImageViewResId
        {
            [Register("getImageViewResId", "()I", "GetGetImageViewResIdHandler:CO.Pririnor.Library.Radio.IRadioNotificationInvoker, RadioPlayerService.Binding")]
            get;
        }

        /// <summary>
        /// Returns a Java string through ()Ljava/lang/String;; Title uses the same signature.
        /// </summary>
        string NotificationChannel
        {
            [Register("getNotificationChannel", "()Ljava/lang/String;", "GetGetNotificationChannelHandler:CO.Pririnor.Library.Radio.IRadioNotificationInvoker, RadioPlayerService.Binding")]
            get;
        }

        /// <summary>
        /// RemoteViews is the Android type for a view tree built in one process and shown by
        /// another, as notification layouts are.
        /// </summary>
        global::Android.Widget.RemoteViews NotificationLayout
        {
            [Register("getNotificationLayout", "()Landroid/widget/RemoteViews;", "GetGetNotificationLayoutHandler:CO.Pririnor.Library.Radio.IRadioNotificationInvoker, RadioPlayerService.Binding")] get;
        }

        /// <summary>
        /// Like the other ResId getters, only the value the Java method returns is visible here.
        /// </summary>
        int PauseResId
        {
            [Register("getPauseResId", "()I", "GetGetPauseResIdHandler:CO.Pririnor.Library.Radio.IRadioNotificationInvoker, RadioPlayerService.Binding")] get;
        }

        int PlayPauseViewResId
        {
            [Register("getPlayPauseViewResId", "()I", "GetGetPlayPauseViewResIdHandler:CO.Pririnor.Library.Radio.IRadioNotificationInvoker, RadioPlayerService.Binding")] get;
        }

        int PlayResId
        {
            [Register("getPlayResId", "()I", "GetGetPlayResIdHandler:CO.Pririnor.Library.Radio.IRadioNotificationInvoker, RadioPlayerService.Binding")] get;
        }

        /// <summary>
        /// Java getter getTitle is exposed without the get prefix, as a read-only property.
        /// </summary>
        string Title
        {
            [Register("getTitle", "()Ljava/lang/String;", "GetGetTitleHandler:CO.Pririnor.Library.Radio.IRadioNotificationInvoker, RadioPlayerService.Binding")] get;
        }

        int TitleViewResId
        {
            [Register("getTitleViewResId", "()I", "GetGetTitleViewResIdHandler:CO.Pririnor.Library.Radio.IRadioNotificationInvoker, RadioPlayerService.Binding")]
            get;
        }

    }
}
