/*
 * An empty WPF Application subclass that adds no behavior of its own.
 */
using System.Windows;

namespace DalmeTo;

public class App : Application
{
}
