/*
 * Pairs a MelrorixType value with a string Id.
 */
using System;

namespace RENNOTIA.Model
{
    public class TagModel
    {
        public MelrorixType Stype { get; set; }

        public String Id { get; set; }
    }
}
