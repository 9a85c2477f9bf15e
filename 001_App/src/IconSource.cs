// IconSource (missing from the tree) is the image name pair that stands in 002_App as NamePair2
// (a name and an optional variant); the alias joins the 001_App callers to it.
global using IconSource = NamePair2;
