/*
 * Tag contract mirroring the channel one: look up by key, list, test presence, and add, remove,
 * clear or replace tags, with params and list overloads for each bulk call.
 */
using LormeTix.Models;
using System.Collections.Generic;

namespace LormeTix
{
    public interface ITagManager
    {
        Tag GetTag(string tagKey);

        List<Tag> GetTags();

        bool HasTag(string tagKey);

        bool AddTags(params Tag[] tags);

        bool AddTags(IList<Tag> tags);

        bool RemoveTags(params Tag[] tags);

        bool RemoveTags(IList<Tag> tags);

        bool RemoveAllTags();

        bool SetTags(params Tag[] tags);

        bool SetTags(IList<Tag> tags);
    }
}
