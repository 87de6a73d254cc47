/*
 * Wraps a noun segment string as its own type, compared by value.
 */
namespace CYLATRO.WMS.Events.Contracts;

public readonly record struct TopicNoun(string Value);
