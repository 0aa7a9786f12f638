// Globals that the library's components call through IJSRuntime.
window.exampleJsFunctions = {
    showPrompt: message => prompt(message, "")
};

// Called by Wizard.GoNext after a step change.
window.ScrollToTop = smooth => window.scrollTo({ top: 0, behavior: smooth ? "smooth" : "auto" });
