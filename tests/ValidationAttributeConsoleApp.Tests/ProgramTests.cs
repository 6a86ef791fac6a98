/*
 * Runs the console program in-process through reflection: one test captures the entry point's
 * console output, and the other calls the private generic Validate on a built User, checking the
 * returned flag and error messages.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Linq;
using System.Reflection;
using ValidationModelConsoleApp;
using Xunit;

public class ProgramTests
{
    [Fact]
    public void MainPrintsValidUser()
    {
        var output = new StringWriter();
        Console.SetOut(output);
        try { typeof(User).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] }); }
        catch (TargetInvocationException) { }
        Assert.Equal("I am a valid object." + Environment.NewLine, output.ToString());
    }

    [Theory]
    [InlineData(null, 18, "The Name field is required.")]
    [InlineData("abcdefghijklmnopqrstu", 18, "Out of range~")]
    [InlineData("", 0, "The Name field is required.\nNot a valid age.")]
    public void ValidateReportsEachBrokenRule(string name, int age, string messages)
    {
        // Invoke copies the by-ref second argument back into this array, so this null slot holds
        // the result collection afterwards.
        var args = new object[] { new User { Name = name, Age = age }, null };
        var valid = typeof(User).Assembly.GetType("ValidationModelConsoleApp.Program")
            .GetMethod("Validate", BindingFlags.NonPublic | BindingFlags.Static)
            .MakeGenericMethod(typeof(User)).Invoke(null, args);
        Assert.False((bool)valid);
        // The messages are joined with "\n" in result order, which must match each InlineData
        // string exactly.
        Assert.Equal(messages, string.Join("\n", ((ICollection<ValidationResult>)args[1]).Select(o => o.ErrorMessage)));
    }
}
