using Android.Runtime;
using Android.Util;
using Java.Util;
using IxdaRia.Android.Models;
using System.Collections.Generic;

namespace IxdaRia.Android
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.ixdaria']/interface[@name='TagManager']"
    [Register("com/ixdaria/TagManager", DoNotGenerateAcw = true)]
    public interface ITagManager : IJavaObject
    {

        /// <summary>
        /// Each Register attribute gives the Java method name, its JNI signature and the name of
        /// the matching handler method in ITagManagerInvoker. All three must stay in step with that
        /// class, or calls from Java cannot reach a managed implementation.
        /// </summary>
        [Register("getTags", "()Ljava/util/List;", "GetGetTagsHandler")]
        IList<ITag> Tags { get; }

        /// <summary>
        /// params Pair[] maps to a Java array and IList&lt;Pair&gt; to java.util.List. Overloads of
        /// the same Java name are told apart only by signature, so each must keep a distinct one.
        /// </summary>
        [Register("addTags", "([Landroid/util/Pair;)Z", "GetAddTags_arrayLandroid_util_Pair_Handler")]
        bool AddTags(params Pair[] p0);

        /// <summary>
        /// Overloads that take a callback return void in Java. Their outcome reaches the caller
        /// only through the callback.
        /// </summary>
        [Register("addTags", "(Lcom/ixdaria/Callback;[Landroid/util/Pair;)V", "GetAddTags_Lcom_ixdaria_Callback_arrayLandroid_util_Pair_Handler")]
        void AddTags(global::IxdaRia.Android.ICallback p0, params Pair[] p1);

        [Register("addTags", "(Lcom/ixdaria/Callback;Ljava/util/List;)V", "GetAddTags_Lcom_ixdaria_Callback_Ljava_util_List_Handler")]
        void AddTags(global::IxdaRia.Android.ICallback p0, IList<Pair> p1);

        [Register("addTags", "(Ljava/util/List;)Z", "GetAddTags_Ljava_util_List_Handler")]
        bool AddTags(IList<Pair> p0);

        [Register("getTag", "(Ljava/lang/String;)Lcom/ixdaria/models/Tag;", "GetGetTag_Ljava_lang_String_Handler")]
        ITag GetTag(string p0);

        [Register("getTag", "(Ljava/lang/String;Lcom/ixdaria/ResultCallback;)V", "GetGetTag_Ljava_lang_String_Lcom_ixdaria_ResultCallback_Handler")]
        void GetTag(string p0, global::IxdaRia.Android.IResultCallback p1);

        /// <summary>
        /// This shares the Java name getTags with the Tags property. The two are told apart only by
        /// their signatures.
        /// </summary>
        [Register("getTags", "(Lcom/ixdaria/ResultCallback;)V", "GetGetTags_Lcom_ixdaria_ResultCallback_Handler")]
        void GetTags(global::IxdaRia.Android.IResultCallback p0);

        [Register("hasTag", "(Ljava/lang/String;)Z", "GetHasTag_Ljava_lang_String_Handler")]
        bool HasTag(string p0);

        [Register("hasTag", "(Ljava/lang/String;Lcom/ixdaria/ResultCallback;)V", "GetHasTag_Ljava_lang_String_Lcom_ixdaria_ResultCallback_Handler")]
        void HasTag(string p0, global::IxdaRia.Android.IResultCallback p1);

        [Register("removeAllTags", "()Z", "GetRemoveAllTagsHandler")]
        bool RemoveAllTags();

        [Register("removeAllTags", "(Lcom/ixdaria/Callback;)V", "GetRemoveAllTags_Lcom_ixdaria_Callback_Handler")]
        void RemoveAllTags(ICallback p0);

        [Register("removeTags", "(Lcom/ixdaria/Callback;[Ljava/lang/String;)V", "GetRemoveTags_Lcom_ixdaria_Callback_arrayLjava_lang_String_Handler")]
        void RemoveTags(global::IxdaRia.Android.ICallback p0, params string[] p1);

        [Register("removeTags", "(Lcom/ixdaria/Callback;Ljava/util/List;)V", "GetRemoveTags_Lcom_ixdaria_Callback_Ljava_util_List_Handler")]
        void RemoveTags(global::IxdaRia.Android.ICallback p0, IList<string> p1);

        /// <summary>
        /// The array and list forms of removeTags return Z, which is marshalled as bool. The
        /// callback forms return nothing.
        /// </summary>
        [Register("removeTags", "([Ljava/lang/String;)Z", "GetRemoveTags_arrayLjava_lang_String_Handler")]
        bool RemoveTags(params string[] p0);

        [Register("removeTags", "(Ljava/util/List;)Z", "GetRemoveTags_Ljava_util_List_Handler")]
        bool RemoveTags(IList<string> p0);

        [Register("setTags", "([Landroid/util/Pair;)Z", "GetSetTags_arrayLandroid_util_Pair_Handler")]
        bool SetTags(params Pair[] p0);

        [Register("setTags", "(Lcom/ixdaria/Callback;[Landroid/util/Pair;)V", "GetSetTags_Lcom_ixdaria_Callback_arrayLandroid_util_Pair_Handler")]
        void SetTags(global::IxdaRia.Android.ICallback p0, params Pair[] p1);

        [Register("setTags", "(Lcom/ixdaria/Callback;Ljava/util/List;)V", "GetSetTags_Lcom_ixdaria_Callback_Ljava_util_List_Handler")]
        void SetTags(global::IxdaRia.Android.ICallback p0, IList<Pair> p1);

        [Register("setTags", "(Ljava/util/List;)Z", "GetSetTags_Ljava_util_List_Handler")]
        bool SetTags(IList<Pair> p0);
    }
}
