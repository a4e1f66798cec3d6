/*
 * Declares the channel contract: one query for the application's channels, and queries plus add,
 * remove, remove-all and set operations on the subscribed list. Each bulk operation is offered for
 * params arrays and for lists.
 */
using LormeTix.Models;
using System.Collections.Generic;

namespace LormeTix
{
    public interface IChannelManager
    {
        IList<Channel> GetApplicationChannels();

        IList<Channel> GetSubscribedChannels();

        bool IsSubscribedToChannel(Channel channel);

        bool AddSubscribedChannels(params Channel[] channels);

        bool AddSubscribedChannels(IList<Channel> channels);

        bool RemoveSubscribedChannels(params Channel[] channels);

        bool RemoveSubscribedChannels(IList<Channel> channels);

        bool RemoveAllSubscribedChannels();

        bool SetSubscribedChannels(params Channel[] channels);

        bool SetSubscribedChannels(IList<Channel> channels);
    }
}
