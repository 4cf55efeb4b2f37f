// Stand-in for SimpleJSON, a JSON library that swipe.cs imports and calls nothing in: an empty
// namespace.
namespace SimpleJSON { }
