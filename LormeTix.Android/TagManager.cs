/*
 * Maps shared Tag models to the native static TagManager on Android, registered with the
 * Xamarin.Forms DependencyService. Adds and sets send each tag as an Android.Util.Pair of key and
 * value, removals send only the keys, and reads build new Tag objects from native tags. Each
 * method that takes an argument refuses a null one with a NullReferenceException before touching
 * the native side.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Util;
using LormeTix.Models;

[assembly: Xamarin.Forms.Dependency(typeof(LormeTix.Android.TagManager))]

namespace LormeTix.Android
{
	internal class TagManager : ITagManager
	{
		#region Public Methods Implementations

		/// <summary>
		/// The collection is fully converted by ToList before the native call, so a null element
		/// throws from x.Key during conversion and nothing is sent.
		/// </summary>
		public bool AddTags(IList<LormeTix.Models.Tag> tags)
		{
			if (tags == null)
			{
				throw new NullReferenceException("Argument [tags] cannot be NULL.");
			}

			IList<Pair> nativeTags = tags
				.Select(x => new Pair(x.Key, x.Value))
				.ToList();

			return global::IxdaRia.Android.IxdaRia.TagManager.AddTags(nativeTags);
		}

		public bool AddTags(params LormeTix.Models.Tag[] tags)
		{
			if (tags == null)
			{
				throw new NullReferenceException("Argument [tags] cannot be NULL.");
			}

			Pair[] nativeTags = tags
				.Select(x => new Pair(x.Key, x.Value))
				.ToArray();

			return global::IxdaRia.Android.IxdaRia.TagManager.AddTags(nativeTags);
		}

		/// <summary>
		/// A missing tag is reported as null rather than as an exception, following the native
		/// result.
		/// </summary>
		public LormeTix.Models.Tag GetTag(string tagKey)
		{
			if (tagKey == null)
			{
				throw new NullReferenceException("Argument [tagKey] cannot be NULL.");
			}

			global::IxdaRia.Android.Models.ITag nativeTag = global::IxdaRia.Android.IxdaRia.TagManager.GetTag(tagKey);

			if (nativeTag == null)
			{
				return null;
			}

			return new LormeTix.Models.Tag(nativeTag.Key, nativeTag.Value);
		}

		public List<LormeTix.Models.Tag> GetTags()
		{
			return global::IxdaRia.Android.IxdaRia.TagManager.Tags
				.Select(x => new LormeTix.Models.Tag(x.Key, x.Value))
				.ToList();
		}

		public bool HasTag(string tagKey)
		{
			if (tagKey == null)
			{
				throw new NullReferenceException("Argument [tagKey] cannot be NULL.");
			}

			return global::IxdaRia.Android.IxdaRia.TagManager.HasTag(tagKey);
		}

		public bool RemoveAllTags()
		{
			return global::IxdaRia.Android.IxdaRia.TagManager.RemoveAllTags();
		}

		/// <summary>
		/// Only keys are sent, so a tag's Value plays no part in removal; two tags with the same
		/// key just repeat that key in the list.
		/// </summary>
		public bool RemoveTags(IList<LormeTix.Models.Tag> tags)
		{
			if (tags == null)
			{
				throw new NullReferenceException("Argument [tags] cannot be NULL.");
			}

			IList<string> nativeTags = tags
				.Select(x => x.Key)
				.ToList();

			return global::IxdaRia.Android.IxdaRia.TagManager.RemoveTags(nativeTags);
		}

		public bool RemoveTags(params LormeTix.Models.Tag[] tags)
		{
			if (tags == null)
			{
				throw new NullReferenceException("Argument [tags] cannot be NULL.");
			}

			string[] nativeTags = tags
				.Select(x => x.Key)
				.ToArray();

			return global::IxdaRia.Android.IxdaRia.TagManager.RemoveTags(nativeTags);
		}

		/// <summary>
		/// Uses the same conversion as AddTags; what happens to existing tags not in the list is
		/// left to the native SetTags.
		/// </summary>
		public bool SetTags(IList<LormeTix.Models.Tag> tags)
		{
			if (tags == null)
			{
				throw new NullReferenceException("Argument [tags] cannot be NULL.");
			}

			IList<Pair> nativeTags = tags
				.Select(x => new Pair(x.Key, x.Value))
				.ToList();

			return global::IxdaRia.Android.IxdaRia.TagManager.SetTags(nativeTags);
		}

		public bool SetTags(params LormeTix.Models.Tag[] tags)
		{
			if (tags == null)
			{
				throw new NullReferenceException("Argument [tags] cannot be NULL.");
			}

			Pair[] nativeTags = tags
				.Select(x => new Pair(x.Key, x.Value))
				.ToArray();

			return global::IxdaRia.Android.IxdaRia.TagManager.SetTags(nativeTags);
		}

		#endregion Public Methods Implementations
	}
}
