Placeholder master list of the installation package stand-in
