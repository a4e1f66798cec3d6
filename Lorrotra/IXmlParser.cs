/*
 * Contract that turns string content into a list of reference-type items.
 */
using System.Collections.Generic;

namespace Lorrotra
{
    public interface IXmlParser<T> where T : class
    {
        List<T> Parse(string content);
    }
}
