Placeholder master list of the update server stand-in
