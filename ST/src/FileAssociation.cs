/*
 * One extension and whether Register adds it or removes it.
 */
using System;

namespace ST
{
    [SerializableAttribute()]
    public class FileAssociation
    {
        public Boolean Enable;
        public String Extension;
    }
}
